/*
 * Holds the caption, button and column-label texts that the engine-information query parser reads
 * from XML, plus a tip dictionary. All members are plain read/write properties with no checks.
 * Each one is null until it is assigned.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_EMASQueryEngineInfor
{
    /// <summary>
    /// Setters keep the given reference, so the Tips dictionary is shared with whoever assigned it.
    /// </summary>
    public class XML_EMASQueryEngInforForm
    {
        private string alertCaptionText;
        private string engNumberText;
        private string queryButton;
        private string engOrderNumberText;
        private string eCUVersionText;
        private string eCUFlashDateText;
        private string flashOperatorText;
        private string eOLStationText;
        private string cylinderNumberText;
        private string addDateText;
        private string addOperatorText;
        /// <summary>
        /// Keys come from each Tips child's key attribute and are unique, since the parser uses
        /// Add.
        /// </summary>
        private Dictionary<string, string> tips;

        public string AlertCaptionText { get => alertCaptionText; set => alertCaptionText = value; }
        public string EngNumberText { get => engNumberText; set => engNumberText = value; }
        public string QueryButton { get => queryButton; set => queryButton = value; }
        public string EngOrderNumberText { get => engOrderNumberText; set => engOrderNumberText = value; }
        public string ECUVersionText { get => eCUVersionText; set => eCUVersionText = value; }
        public string ECUFlashDateText { get => eCUFlashDateText; set => eCUFlashDateText = value; }
        public string FlashOperatorText { get => flashOperatorText; set => flashOperatorText = value; }
        public string EOLStationText { get => eOLStationText; set => eOLStationText = value; }
        public string CylinderNumberText { get => cylinderNumberText; set => cylinderNumberText = value; }
        public string AddDateText { get => addDateText; set => addDateText = value; }
        public string AddOperatorText { get => addOperatorText; set => addOperatorText = value; }
        public Dictionary<string, string> Tips { get => tips; set => tips = value; }
    }
}
