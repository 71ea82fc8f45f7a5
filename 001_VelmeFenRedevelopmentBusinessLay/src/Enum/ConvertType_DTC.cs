/*
 * Names four DTC conversion formats, with explicit values 0 to 3.
 */
using System;

namespace VelmeFen.Redevelopment.BusinessLayer.Enum
{
    public enum ConvertType_DTC
    {
        DCODE = 0,
        SPN = 1,
        SPNFMI = 2,
        PCBU = 3
    }
}
