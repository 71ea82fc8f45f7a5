/*
 * Holds the header values read from the attributes of a flash data file's diagsmart/Version
 * element. All values are kept as unparsed strings.
 */
namespace DiagnosisFile_XML.XML_UI_RemoteFlashINI
{
    /// <summary>
    /// 刷写数据文件版本信息类
    /// </summary>
    public class AnalyseXml
    {
        public string Version { get; set; }
        public string Length { get; set; }
        public string ECUType { get; set; }
        public string FLAG { get; set; }
        /// <summary>
        /// Filled from the lowercase-leading attribute flagType; Version likewise comes from
        /// version.
        /// </summary>
        public string FLAGType { get; set; }
        public string ConvertMethod { get; set; }
        public string ENDIAN { get; set; }
        /// <summary>
        /// Stays null when the file has no ENDIAN4FLAG attribute.
        /// </summary>
        public string ENDIANFlag { get; set; }

        private string version;
        private string length;
        private string ecutype;
        private string flag;
        private string flagType;
        private string convertMethod;
        private string endian;
        private string endianFlag;
    }
}
