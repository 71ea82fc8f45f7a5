using System.Collections.Generic;

namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support
{
    /// <summary>
    /// 上传版本: the readings that select a version and its upload blocks.
    /// </summary>
    public class UPLoadVersion
    {
        public string Version { get; set; }
        public string Length { get; set; }
        public string FLAG { get; set; }
        public string DataType { get; set; }
        public string ECUType { get; set; }
        public string FLAGType { get; set; }
        public string ConvertMethod { get; set; }
        public string ENDIAN { get; set; }
        public string ENDIANFlag { get; set; }
        public List<upLoadParameter> UpLoadParameters { get; set; }
    }
}
