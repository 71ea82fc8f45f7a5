/*
 * Holds one calibration value written before a service test, every field a string: its name, key
 * and flag, memory size, type and conversion, factor, offset, default and current value, and a
 * second factor, offset, data type and value marked by the suffix 1. ServiceTest_Group lists these
 * in ServiceTestTimeCali.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support
{
    /// <summary>
    /// 服务测试标定参数: a value written before the test.
    /// </summary>
    public class ServiceTest_TimeCali
    {
        public string ENDIAN { get; set; }
        public string Name { get; set; }
        public string Key { get; set; }
        public string ParameterType { get; set; }
        public string Flag { get; set; }
        public string ParameterMemorySize { get; set; }
        public string ParameterConvertType { get; set; }
        public string ParameterDefaultValue { get; set; }
        public string FlagType { get; set; }
        public string ParameterFactor { get; set; }
        public string ParameterOffset { get; set; }
        public string ParameterValue { get; set; }
        /// <summary>
        /// The fields ending in 1 are set independently of the unsuffixed ones; nothing here keeps
        /// the two sets consistent.
        /// </summary>
        public string ParameterOffset1 { get; set; }
        public string ParameterFactor1 { get; set; }
        public string ParameterDataType1 { get; set; }
        public string ParameterValue1 { get; set; }
        public string Parameter_record { get; set; }
        public string ParameterEOL { get; set; }
        public string ParameterUnit { get; set; }
        public string ParameterLength { get; set; }
        public string ParameterDataType { get; set; }
        public string ParameterDescription { get; set; }
        public string BlockSize { get; set; }
        public string ParameterImage { get; set; }
    }
}
