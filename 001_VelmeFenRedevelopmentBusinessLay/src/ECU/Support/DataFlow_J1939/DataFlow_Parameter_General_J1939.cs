namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support.DataFlow_J1939
{
    /// <summary>
    /// J1939 数据流项目信息
    /// </summary>
    public class DataFlow_Parameter_General_J1939
    {
    }
}
