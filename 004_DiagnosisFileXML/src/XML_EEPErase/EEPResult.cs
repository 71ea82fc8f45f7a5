/*
 * Holds the calibration parameters read from a version node's EEPResult element, kept apart from
 * that node's VersionMatch and EEPErase groups.
 */
using System.Collections.Generic;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;
namespace DiagnosisFile_XML.XML_EEPErase
{
    /// <summary>
    /// 设置器标定结果获取信息实体
    /// </summary>
   public class EEPResult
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
