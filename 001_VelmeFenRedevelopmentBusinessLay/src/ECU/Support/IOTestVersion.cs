using System.Collections.Generic;

namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support
{
    /// <summary>
    /// IO测试版本: the readings that select a version, its byte orders and its groups.
    /// </summary>
    public class IOTestVersion
    {
        public List<string> Version { get; set; }
        public List<string> Readby { get; set; }
        public List<string> Flag { get; set; }
        public List<string> ConvertType { get; set; }
        public string Endian { get; set; }
        public string Endian4daflow { get; set; }
        public string Warning { get; set; }
        public string Button { get; set; }
        public string Endian4Flag { get; set; }
        public List<IOTESTGroup> Groups { get; set; }
    }
}
