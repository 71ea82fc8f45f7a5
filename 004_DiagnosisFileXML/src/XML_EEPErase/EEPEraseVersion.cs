/*
 * Groups what is parsed from one version node of the calibration XML: its version text and three
 * parameter groups. ParseEEPEraseXML creates each group with an empty list and fills it, then
 * matches Version against a requested software version to pick an entry.
 */
using System;

namespace DiagnosisFile_XML.XML_EEPErase
{
    /// <summary>
    /// 标定参数xml文件解析对象
    /// </summary>
    public class EEPEraseVersion
    {
        /// <summary>
        /// 设置器标定版本
        /// </summary>
        private string version;

        /// <summary>
        /// 设置器标定xml配置解析类
        /// </summary>
        private EEPErase eeperase;

        /// <summary>
        /// 匹配校验参数类
        /// </summary>
        private VersionMatch versionMatch;

        /// <summary>
        /// 设置器标定结果参数类
        /// </summary>
        private EEPResult eepresult;

        /// <summary>
        /// May hold several versions separated by ';'; the parser tests each non-empty trimmed
        /// token on its own.
        /// </summary>
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        public EEPErase Eeperase
        {
            get { return eeperase; }
            set { eeperase = value; }
        }

        public VersionMatch VersionMatch
        {
            get { return versionMatch; }
            set { versionMatch = value; }
        }

        public EEPResult Eepresult
        {
            get { return eepresult; }
            set { eepresult = value; }
        }


    }
}
