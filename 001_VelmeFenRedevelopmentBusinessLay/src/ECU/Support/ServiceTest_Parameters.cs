/*
 * Holds one parameter read during a service test, every field text except the two string lists; it
 * carries the fields that locate, scale and bound the value but no conversion code.
 */
using System.Collections.Generic;

namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support
{
    /// <summary>
    /// 服务测试参数: a value read during the test.
    /// </summary>
    public class ServiceTest_Parameters
    {
        public string ENDIAN { get; set; }
        public string Readby { get; set; }
        public string Key { get; set; }
        public string Flag { get; set; }
        public string Name { get; set; }
        public string Computermethod { get; set; }
        public string StartBit { get; set; }
        public string EndBit { get; set; }
        public string Unit { get; set; }
        public string Description { get; set; }
        public string MinValue { get; set; }
        public string MaxValue { get; set; }
        public string LimitValue { get; set; }
        public string ParameterMemorySize { get; set; }
        public string DataType { get; set; }
        /// <summary>
        /// Numrator and Denominator both start null, and nothing here ties their lengths to each
        /// other.
        /// </summary>
        public List<string> Numrator { get; set; }
        public List<string> Denominator { get; set; }
    }
}
