namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support.DataFlow_J1939
{
    /// <summary>
    /// J1939 数据流初始化选项
    /// </summary>
    public class DataFlow_CANMessages_J1939
    {
    }
}
