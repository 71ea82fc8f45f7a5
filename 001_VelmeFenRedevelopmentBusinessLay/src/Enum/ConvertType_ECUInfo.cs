/*
 * Lists ECU info conversion formats; HEX and DEC implicitly take 2 and 3.
 */
using System;

namespace VelmeFen.Redevelopment.BusinessLayer.Enum
{
    public enum ConvertType_ECUInfo
    {
        ASCII = 0,
        BCD = 1,
        HEX,
        DEC
    }
}
