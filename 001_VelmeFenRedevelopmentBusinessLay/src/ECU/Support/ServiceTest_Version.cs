using System.Collections.Generic;

namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support
{
    /// <summary>
    /// 服务测试版本: the readings that select a version, its byte orders and its groups.
    /// </summary>
    public class ServiceTest_Version
    {
        public string Version { get; set; }
        public string Name { get; set; }
        public string Readby { get; set; }
        public string Flag { get; set; }
        public string ConvertMethod { get; set; }
        public string Endian { get; set; }
        public string Endian4Flag { get; set; }
        public string Endian4IoControl { get; set; }
        public string A2LPath { get; set; }
        public string EOLPath { get; set; }
        public string Length { get; set; }
        public List<ServiceTest_Group> ServiceTestGroup { get; set; }
    }
}
