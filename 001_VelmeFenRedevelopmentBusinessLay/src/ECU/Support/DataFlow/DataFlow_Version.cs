namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support.DataFlow
{
    /// <summary>
    /// 数据流版本信息
    /// </summary>
    public class DataFlow_Version
    {
    }
}
