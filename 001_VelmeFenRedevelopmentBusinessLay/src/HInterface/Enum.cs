/*
 * Enumerates hardware interface standards and connection types; both enums take implicit values
 * starting at 0.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.HInterface
{
    /// <summary>
    /// 符合标准
    /// </summary>
    public enum HInterfaceStandard
    {
        J2534,
        DIAGTALENT,
        RP1210,
        ISO22900
    }

    /// <summary>
    /// 连接类型
    /// </summary>
    public enum HinterfaceConnectionType
    {
        USB,
        WiFi,
        BlueTooth,
        COM
    }
}
