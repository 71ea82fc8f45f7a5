/*
 * Carries the splash-screen settings between Parse_XML_SplashScreen and the caller: logo text,
 * logo path, icon and the two wait texts, each matching one element of Function/SplashScreenForm.
 * The parse and set methods handle only those five strings; Tips is neither read from nor written
 * to the file by them.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_SplashScreen
{
    public class XML_SplashScreen
    {
        private string logoiningText;

        private string logoPath;

        private string icon;

        private string waitCaptionText;

        private string waitDescriptionText;

        /// <summary>
        /// Stays null after parse_XML_SplashScreen, so callers must create the dictionary
        /// themselves before adding to it.
        /// </summary>
        private Dictionary<string, string> tips;

        public string LogoiningText
        {
            get
            {
                return logoiningText;
            }

            set
            {
                logoiningText = value;
            }
        }

        public string LogoPath
        {
            get
            {
                return logoPath;
            }

            set
            {
                logoPath = value;
            }
        }

        public string Icon
        {
            get
            {
                return icon;
            }

            set
            {
                icon = value;
            }
        }

        public string WaitCaptionText
        {
            get
            {
                return waitCaptionText;
            }

            set
            {
                waitCaptionText = value;
            }
        }

        public string WaitDescriptionText
        {
            get
            {
                return waitDescriptionText;
            }

            set
            {
                waitDescriptionText = value;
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
    }
}
