/*
 * Carries the form's six label strings and a key-to-text map of tips between the XML file and the
 * UI. All properties are plain get/set.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_15031Form
{
    public class XML_15031Form
    {
        string flayoutActionText;
        string alertCaptionText;
        string readButton;
        string clearButton;
        string startWatchButton;
        string stopWatchButton;
        /// <summary>
        /// Null until set. parse_XML_15031Form assigns a new dictionary, and set_XML_15031Form
        /// needs it non-null and holding every tip key that appears in the file.
        /// </summary>
        Dictionary<string,string> tips;

        public string FlayoutActionText
        {
            get { return flayoutActionText; }
            set { flayoutActionText = value; }
        }
        public string AlertCaptionText
        {
            get { return alertCaptionText; }
            set { alertCaptionText = value; }
        }
        public string ReadButton
        {
            get { return readButton; }
            set { readButton = value; }
        }
        public string ClearButton
        {
            get { return clearButton; }
            set { clearButton = value; }
        }
        public string StartWatchButton
        {
            get { return startWatchButton; }
            set { startWatchButton = value; }
        }
        public string StopWatchButton
        {
            get { return stopWatchButton; }
            set { stopWatchButton = value; }
        }
        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }

    }
}
