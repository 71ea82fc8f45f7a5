using System;

namespace VelmeFen.Redevelopment.BusinessLayer.Enum
{
    /// <summary>
    /// 转换类型定义
    /// </summary>
    public enum ConvertType_DATAFLOW { ABCDEF, STATE }
}
