/*
 * Holds the texts of the general UDS/KWP information form as exchanged with
 * Parse_XML_UDS_KWP_EnginforForm; each property is a plain wrapper over its field with no checks.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_EnginforForm
{
    /// <summary>
    /// UDS、KWP通用界面
    /// </summary>
    public class XML_UDS_KWP_EnginforForm
    {
        /// <summary>
        /// 左侧导航描述
        /// </summary>
        private string flayoutActionText;
        /// <summary>
        /// 标题描述
        /// </summary>
        private string alertCaptionText;
        /// <summary>
        /// 表格列描述
        /// </summary>
        private string dataTableColumn1;
        /// <summary>
        /// Second table column text; like the first, it is required in the XML file.
        /// </summary>
        private string dataTableColumn2;
        /// <summary>
        /// 读取按钮
        /// </summary>
        private string readButton;

        /// <summary>
        /// Tips keyed by the key attribute of each child element; a successful parse replaces this
        /// with a new dictionary.
        /// </summary>
        private Dictionary<string, string> tips;

        /// <summary>
        /// Optional in the file: it stays null after parsing when the SpeedCheck element is absent,
        /// and it is ignored when writing to such a file.
        /// </summary>
        private string speedCheck;

        /// <summary>
        /// 左侧导航描述
        /// </summary>
        public string FlayoutActionText
        {
            get { return flayoutActionText; }
            set { flayoutActionText = value; }
        }
        /// <summary>
        /// 标题描述
        /// </summary>
        public string AlertCaptionText
        {
            get { return alertCaptionText; }
            set { alertCaptionText = value; }
        }
        /// <summary>
        /// 表格列描述
        /// </summary>
        public string DataTableColumn1
        {
            set { dataTableColumn1 = value; }
            get { return dataTableColumn1; }
        }
        public string DataTableColumn2
        {
            set { dataTableColumn2 = value; }
            get { return dataTableColumn2; }
        }
        /// <summary>
        /// 读取按钮
        /// </summary>
        public string ReadButton
        {
            get { return readButton; }
            set { readButton = value; }
        }

        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }
        public string SpeedCheck
        {
            get { return speedCheck; }
            set { speedCheck = value; }
        }
    }
}
