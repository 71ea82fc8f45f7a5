/*
 * Plain data holders: PROFSELECTION groups version, extension, driver path and flash-section
 * strings with a list of LAYOUT value/option pairs.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.EMAS_ProfSetting
{
    public struct LAYOUT
    {
        public string value;
        public string option;
    }
     public struct PROFSELECTION
    {
        public string ECUVersion;
        public string FileVersion;
        public string ExtensionName;
        public string DriverFilePath;
        public string FlashDoneSection;
        public List<LAYOUT> Layout;
    }
}
