namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support
{
    /// <summary>
    /// 服务测试结果: one output and its limit.
    /// </summary>
    public class ServiceTest_Result
    {
        public string Name { get; set; }
        public string LimitValue { get; set; }
        public string Description { get; set; }
    }
}
