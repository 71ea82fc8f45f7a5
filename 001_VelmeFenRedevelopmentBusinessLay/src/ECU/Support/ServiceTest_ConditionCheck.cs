namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support
{
    /// <summary>
    /// 服务测试条件检查: one status and its limit.
    /// </summary>
    public class ServiceTest_ConditionCheck
    {
        public string Status { get; set; }
        public string LimitValue { get; set; }
        public string Description { get; set; }
    }
}
