/*
 * Holds one condition of a service-test item as text-only properties: its name and key, the
 * Readby, LID and Flag fields, its bit range and ENDIAN, unit, factor, offset, data type, bounds
 * and limit.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support
{
    /// <summary>
    /// 服务测试条件: a value read and checked before the test.
    /// </summary>
    public class ServiceTest_Condition
    {
        public string ENDIAN { get; set; }
        public string Name { get; set; }
        public string Key { get; set; }
        public string Readby { get; set; }
        public string LID { get; set; }
        public string Flag { get; set; }
        public string StartBit { get; set; }
        public string EndBit { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Factor and Offset are strings, so any arithmetic on them must parse them first.
        /// </summary>
        public string Factor { get; set; }
        public string Offset { get; set; }
        public string DataType { get; set; }
        public string MinValue { get; set; }
        public string MaxValue { get; set; }
        public string LimitValue { get; set; }
        public string ParameterMemorySize { get; set; }
        public string Description { get; set; }
    }
}
