/*
 * Holds the four caption strings and the tip dictionary that parse_XML_UDS_KWP_IOWarning fills, as
 * properties over private fields that start null.
 */
using System.Collections.Generic;
namespace DiagnosisFile_XML.XML_UI_IOWarning
{
    public class XML_UDS_KWP_IOWarning
    {
        #region Variable
        private string flayoutActionText = null;
        private string alertCaptionText = null;
        private string buttonNo = null;
        private string buttonYes = null; 
        #endregion

        /// <summary>
        /// Null until assigned; each parse gives it a new dictionary, so tips from an earlier read
        /// are not kept.
        /// </summary>
        private Dictionary<string, string> tips = null;

        #region Properties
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

        public string ButtonNo
        {
            get
            {
                return buttonNo;
            }

            set
            {
                buttonNo = value;
            }
        }

        public string ButtonYes
        {
            get
            {
                return buttonYes;
            }

            set
            {
                buttonYes = value;
            }
        }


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
        #endregion
    }
}
