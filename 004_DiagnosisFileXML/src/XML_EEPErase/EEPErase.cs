/*
 * Holds the calibration parameters that ParseEEPEraseXML reads from a version node's EEPErase
 * element; the property gets or replaces the whole list.
 */
using System.Collections.Generic;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;

namespace DiagnosisFile_XML.XML_EEPErase
{
    /// <summary>
    /// 设置器标定
    /// </summary>
    public class EEPErase
    {
        /// <summary>
        /// 设置器标定参数集合
        /// </summary>
        private List<Calibration_Parameter> paras;

        public List<Calibration_Parameter> Paras
        {
            get { return paras; }
            set { paras = value; }
        }

    }
}
