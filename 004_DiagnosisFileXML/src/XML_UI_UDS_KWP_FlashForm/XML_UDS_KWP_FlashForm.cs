/*
 * Carries the text of one UDS_KWPForm section between Parse_XML_UDS_KWP_FlashForm and its callers.
 * It has fifteen string properties, each named after the XML element it mirrors, plus a Tips
 * dictionary keyed by each tip's key attribute. The properties are plain get/set with no
 * validation, so every value is null until the parser or a caller assigns one.
 */
using System.Collections.Generic;


namespace DiagnosisFile_XML.XML_UI_UDS_KWP_FlashForm
{
    public class XML_UDS_KWP_FlashForm
    {
        /// <summary>
        /// Like every string property here, this is both read from and written back to its element
        /// by the parse and set methods. It must be non-null when the form is passed to
        /// set_XML_UDS_KWP_FlashForm, or that call returns -1.
        /// </summary>
        private string groupBoxConfigText;

        public string GroupBoxConfigText
        {
            get { return groupBoxConfigText; }
            set { groupBoxConfigText = value; }
        }

        private string configFileText;

        public string ConfigFileText
        {
            get { return configFileText; }
            set { configFileText = value; }
        }

        private string groupBoxSettingText;

        public string GroupBoxSettingText
        {
            get { return groupBoxSettingText; }
            set { groupBoxSettingText = value; }
        }

        private string flashFileBrowseButton;

        public string FlashFileBrowseButton
        {
            get { return flashFileBrowseButton; }
            set { flashFileBrowseButton = value; }
        }

        private string oKButton;

        public string OKButton
        {
            get { return oKButton; }
            set { oKButton = value; }
        }

        /// <summary>
        /// Stored as the raw element text. No path checks or normalization happen in this class or
        /// in the parser.
        /// </summary>
        private string profFileBootPath;

        public string ProfFileBootPath
        {
            get { return profFileBootPath; }
            set { profFileBootPath = value; }
        }

        private string profdatadictoryPath;

        public string ProfdatadictoryPath
        {
            get { return profdatadictoryPath; }
            set { profdatadictoryPath = value; }
        }

        private string flashFileBrowseTitle;

        public string FlashFileBrowseTitle
        {
            get { return flashFileBrowseTitle; }
            set { flashFileBrowseTitle = value; }
        }

        private string profdatadictoryFileName;

        public string ProfdatadictoryFileName
        {
            get { return profdatadictoryFileName; }
            set { profdatadictoryFileName = value; }
        }

        private string flowControlUIName;

        public string FlowControlUIName
        {
            get { return flowControlUIName; }
            set { flowControlUIName = value; }
        }

        /// <summary>
        /// The numbered pairs here and below are separate elements in the file, each read and
        /// written independently.
        /// </summary>
        private string flowControlUIMessageBoxText1;

        public string FlowControlUIMessageBoxText1
        {
            get { return flowControlUIMessageBoxText1; }
            set { flowControlUIMessageBoxText1 = value; }
        }

        private string flowControlUIMessageBoxText2;

        public string FlowControlUIMessageBoxText2
        {
            get { return flowControlUIMessageBoxText2; }
            set { flowControlUIMessageBoxText2 = value; }
        }

        private string flowControlUITimeLabelText;

        public string FlowControlUITimeLabelText
        {
            get { return flowControlUITimeLabelText; }
            set { flowControlUITimeLabelText = value; }
        }

        private string flowControlUISimpleButtonText1;

        public string FlowControlUISimpleButtonText1
        {
            get { return flowControlUISimpleButtonText1; }
            set { flowControlUISimpleButtonText1 = value; }
        }

        private string flowControlUISimpleButtonText2;

        public string FlowControlUISimpleButtonText2
        {
            get { return flowControlUISimpleButtonText2; }
            set { flowControlUISimpleButtonText2 = value; }
        }

        /// <summary>
        /// Filled by the parser with one entry per keyed tip. When the form is passed to the set
        /// method, it must hold every key the file's Tips section has, and extra entries are
        /// ignored.
        /// </summary>
        private Dictionary<string, string> tips;

        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }
    }
}
