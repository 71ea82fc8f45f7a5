/*
 * Holds the texts of the UDS/KWP fault-code form as Parse_XML_UDS_KWP_DTCForm reads them from, and
 * writes them to, the XML file. Each property is a plain getter and setter over its private field
 * with no checks. Every string and Tips therefore stay null until parsing or a caller assigns
 * them. Each property name equals the name of the XML element it is read from and written to.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_DTCForm
{
    /// <summary>
    /// UDS、KWP故障码表格
    /// </summary>
    public class XML_UDS_KWP_DTCForm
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
        /// Text of the DoubleClick2View element; it is required in the file, so a successful parse
        /// always assigns it.
        /// </summary>
        private string doubleClick2View;
        /// <summary>
        /// 按钮1
        /// </summary>
        private string dtcButton;
        /// <summary>
        /// 按钮2
        /// </summary>
        private string freezeFrameButton;
        /// <summary>
        /// 按钮3
        /// </summary>
        private string clearDTCButton;

        /// <summary>
        /// The seven main-table column texts. Columns 1 to 4 are required in the file, and columns
        /// 5 to 7 are set to empty strings together when any of them is absent.
        /// </summary>
        private string dataTableColumn1;
        private string dataTableColumn2;
        private string dataTableColumn3;
        private string dataTableColumn4;
        private string dataTableColumn5;
        private string dataTableColumn6;
        private string dataTableColumn7;

        /// <summary>
        /// Freeze-frame table column texts; all three are required by both the parse and the set
        /// method.
        /// </summary>
        private string freezeFrameDataTableColumn1;
        private string freezeFrameDataTableColumn2;
        private string freezeFrameDataTableColumn3;

        /// <summary>
        /// These nine texts, together with extendDTCButton and noDtcText, form one optional group.
        /// Parsing empties all eleven when one element is missing, and writing stops at the first
        /// missing one.
        /// </summary>
        private string milStatusText;
        private string svsStatusText;
        private string milOffMethodText;
        private string svsOffMethodText;
        private string currentDtcText;
        private string hisDtcText;
        private string unconfirmCurrentDtcText;
        private string unconfirmHisDtcText;
        private string driveCycleText;

        /// <summary>
        /// These two belong to the same optional group as the status texts above, so they are
        /// emptied with that group on parsing.
        /// </summary>
        private string extendDTCButton;
        private string noDtcText;

        /// <summary>
        /// Tip texts keyed by each child's key attribute; a successful parse always replaces this
        /// with a new dictionary.
        /// </summary>
        private Dictionary<string, string> tips;

        /// <summary>
        /// 左侧导航描述
        /// </summary>
        public string FlayoutActionText
        {
            // When this object is passed to the set method, a null in any property whose element
            // is required makes the whole write fail, because XElement.Value cannot be set to
            // null.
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
        public string DoubleClick2View
        {
            get { return doubleClick2View; }
            set { doubleClick2View = value; }
        }
        /// <summary>
        /// 按钮1
        /// </summary>
        public string DTCButton
        {
            get { return dtcButton; }
            set { dtcButton = value; }
        }
        /// <summary>
        /// 按钮2
        /// </summary>
        public string FreezeFrameButton
        {
            get { return freezeFrameButton; }
            set { freezeFrameButton = value; }
        }
        /// <summary>
        /// 按钮3
        /// </summary>
        public string ClearDTCButton
        {
            get { return clearDTCButton; }
            set { clearDTCButton = value; }
        }
        public string DataTableColumn1
        {
            get { return dataTableColumn1; }
            set { dataTableColumn1 = value; }
        }
        public string DataTableColumn2
        {
            get { return dataTableColumn2; }
            set { dataTableColumn2 = value; }
        }
        public string DataTableColumn3
        {
            get { return dataTableColumn3; }
            set { dataTableColumn3 = value; }
        }
        public string DataTableColumn4
        {
            get { return dataTableColumn4; }
            set { dataTableColumn4 = value; }
        }
        public string DataTableColumn5
        {
            get { return dataTableColumn5; }
            set { dataTableColumn5 = value; }
        }
        public string DataTableColumn6
        {
            get { return dataTableColumn6; }
            set { dataTableColumn6 = value; }
        }
        public string DataTableColumn7
        {
            get { return dataTableColumn7; }
            set { dataTableColumn7 = value; }
        }

        public string FreezeFrameDataTableColumn1
        {
            get { return freezeFrameDataTableColumn1; }
            set { freezeFrameDataTableColumn1 = value; }
        }
        public string FreezeFrameDataTableColumn2
        {
            get { return freezeFrameDataTableColumn2; }
            set { freezeFrameDataTableColumn2 = value; }
        }
        public string FreezeFrameDataTableColumn3
        {
            get { return freezeFrameDataTableColumn3; }
            set { freezeFrameDataTableColumn3 = value; }
        }

        public string MilStatusText
        {
            get { return milStatusText; }
            set { milStatusText = value; }
        }
        public string SvsStatusText
        {
            get { return svsStatusText; }
            set { svsStatusText = value; }
        }
        public string MilOffMethodText
        {
            get { return milOffMethodText; }
            set { milOffMethodText = value; }
        }
        public string SvsOffMethodText
        {
            get { return svsOffMethodText; }
            set { svsOffMethodText = value; }
        }
        public string CurrentDtcText
        {
            get { return currentDtcText; }
            set { currentDtcText = value; }
        }
        public string HisDtcText
        {
            get { return hisDtcText; }
            set { hisDtcText = value; }
        }
        public string UnconfirmCurrentDtcText
        {
            get { return unconfirmCurrentDtcText; }
            set { unconfirmCurrentDtcText = value; }
        }
        public string UnconfirmHisDtcText
        {
            get { return unconfirmHisDtcText; }
            set { unconfirmHisDtcText = value; }
        }
        public string DriveCycleText
        {
            get { return driveCycleText; }
            set { driveCycleText = value; }
        }
        public string ExtendDTCButton
        {
            get { return extendDTCButton; }
            set { extendDTCButton = value; }
        }
        public string NoDtcText
        {
            get { return noDtcText; }
            set { noDtcText = value; }
        }

        /// <summary>
        /// The getter returns the stored dictionary itself, so edits made through it change this
        /// object. For writing, it must hold a key for every tip in the file.
        /// </summary>
        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }

    }


}
