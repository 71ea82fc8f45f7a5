/*
 * Holds a list of EEPEraseVersion entries, the per-version type that ParseEEPEraseXML builds; the
 * property gets or replaces the whole list.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_EEPErase
{
    /// <summary>
    /// 设置器标定xml文件解析总集合
    /// </summary>
    public class EEPEraseAnlyse
    {
        /// <summary>
        /// 存放设置器标定xml文件解析对象集合
        /// </summary>
        private List<EEPEraseVersion> eepVersions;

        public List<EEPEraseVersion> EepVersions
        {
            get { return eepVersions; }
            set { eepVersions = value; }
        }


    }
}
