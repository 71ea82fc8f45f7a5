namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support
{
    /// <summary>
    /// I/O控制类型
    /// </summary>
    public enum IOControlType
    {
        /// <summary>
        /// 开光，用于排气制动等动作
        /// </summary>
        SWITCH,
        /// <summary>
        /// 设定值，用于电磁阀等动作
        /// </summary>
        VALUE
    }

    /// <summary>
    /// 开关类型
    /// </summary>
    public enum IOControlType4SWITCH
    {
        /// <summary>
        /// EXIT leaves switch control.
        /// </summary>
        OPEN,
        CLOSE,
        EXIT
    }

    /// <summary>
    /// 数值类型
    /// </summary>
    public enum IOControlType4VALUE
    {
        /// <summary>
        /// EXIT leaves value control, just as it does for the switch type.
        /// </summary>
        READ,
        SET,
        EXIT
    }
}
