/*
 * Holds the parameters read from a version node's VersionMatch element; ParseEEPEraseXML fills
 * them with the same attribute mapping it uses for the EEPErase and EEPResult groups.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_EEPErase
{
    /// <summary>
    /// 版本校验类
    /// </summary>
   public  class VersionMatch
    {

        /// <summary>
        /// 软件版本校验信息集合
        /// </summary>
        private List<VelmeFen.Redevelopment.BusinessLayer.ECU.Support.Calibration_Parameter> paras;

        public List<VelmeFen.Redevelopment.BusinessLayer.ECU.Support.Calibration_Parameter> Paras
        {
            get { return paras; }
            set { paras = value; }
        }

    }
}
