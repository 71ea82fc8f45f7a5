namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support.Trigger
{
    /// <summary>
    /// 触发结果: what ITrigger.Trigger returns.
    /// </summary>
    public class Trigger_Result
    {
    }
}
