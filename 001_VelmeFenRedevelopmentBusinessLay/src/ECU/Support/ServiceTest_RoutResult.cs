namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support
{
    /// <summary>
    /// 服务测试例程结果: how the routine's result is requested.
    /// </summary>
    public class ServiceTest_RoutResult
    {
        public string Name { get; set; }
        public string Readby { get; set; }
        public string RoutineLID { get; set; }
        public string QSCR { get; set; }
        public string SSCR { get; set; }
    }
}
