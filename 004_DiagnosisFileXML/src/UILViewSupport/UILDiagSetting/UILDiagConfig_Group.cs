/*
 * Describes a group setting as UILDiagConfig_General plus a list of UILDiagConfig_Controller
 * entries. The list is stored and returned by reference and is null until assigned.
 */
using DiagnosisFile_XML.XML_DiagSetting;
using System.Collections.Generic;

namespace UILViewSupport.UILDiagSetting
{
    public class UILDiagConfig_Group: UILDiagConfig_General
    {
        /// <summary>
        /// 功能点集合
        /// </summary>
        List<UILDiagConfig_Controller> controllers;
        public List<UILDiagConfig_Controller> Controllers
        {
            get
            {
                return controllers;
            }

            set
            {
                controllers = value;
            }
        }
    }

}
