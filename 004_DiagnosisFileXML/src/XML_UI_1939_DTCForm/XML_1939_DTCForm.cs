/*
 * Holds the form texts that Parse_XML_1939_DTCForm reads from and writes back to the XML file:
 * nine strings, one per element under _1939Form, plus the Tips dictionary. Each public property
 * simply gets or sets its private backing field with no checks or conversion.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_1939_DTCForm
{
    public class XML_1939_DTCForm
    {
        /// <summary>
        /// All strings stay null until assigned; set_XML_1939_DTCForm writes each one into an XML
        /// element, and a null value there makes the save fail with -1.
        /// </summary>
        private string alertCaptionText;
        private string doubleClick2View;
        private string flayoutActionText;
        private string currentDTCButton;
        private string histDTCButton;
        private string freezeFrameButton;
        private string clearCurrentDTCButton;
        private string clearHisDTCButton;
        private string emissionDTCButton;
        /// <summary>
        /// Maps each tip's key attribute to its text; it is null until the parser assigns a fresh
        /// dictionary, and an object passed to set_XML_1939_DTCForm needs every key present in the
        /// file.
        /// </summary>
        private Dictionary<string, string> tips;

        public string AlertCaptionText
        {
            get
            {
                return alertCaptionText;
            }

            set
            {
                alertCaptionText = value;
            }
        }

        public string DoubleClick2View
        {
            get
            {
                return doubleClick2View;
            }

            set
            {
                doubleClick2View = value;
            }
        }

        public string FlayoutActionText
        {
            get
            {
                return flayoutActionText;
            }

            set
            {
                flayoutActionText = value;
            }
        }

        public string CurrentDTCButton
        {
            get
            {
                return currentDTCButton;
            }

            set
            {
                currentDTCButton = value;
            }
        }

        public string HistDTCButton
        {
            get
            {
                return histDTCButton;
            }

            set
            {
                histDTCButton = value;
            }
        }

        public string FreezeFrameButton
        {
            get
            {
                return freezeFrameButton;
            }

            set
            {
                freezeFrameButton = value;
            }
        }

        public string ClearCurrentDTCButton
        {
            get
            {
                return clearCurrentDTCButton;
            }

            set
            {
                clearCurrentDTCButton = value;
            }
        }

        public string ClearHisDTCButton
        {
            get
            {
                return clearHisDTCButton;
            }

            set
            {
                clearHisDTCButton = value;
            }
        }

        public string EmissionDTCButton
        {
            get
            {
                return emissionDTCButton;
            }

            set
            {
                emissionDTCButton = value;
            }
        }

        /// <summary>
        /// The getter returns the stored dictionary itself, so entries added or changed through it
        /// change this object's tips directly.
        /// </summary>
        public Dictionary<string, string> Tips
        {
            get
            {
                return tips;
            }

            set
            {
                tips = value;
            }
        }
    }
}
