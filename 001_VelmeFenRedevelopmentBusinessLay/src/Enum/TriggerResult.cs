/*
 * Four trigger outcomes, valued 0 to 3 in declaration order.
 */
using System;

namespace VelmeFen.Redevelopment.BusinessLayer.Enum
{
    public enum TriggerResult
    {
        SHOWOVER,
        SHOWON,
        OVER,
        ON
    }
}
