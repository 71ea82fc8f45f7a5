/*
 * Holds tip strings keyed by string, starting as an empty dictionary so callers can add entries
 * without a null check.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using DiagSmartLog;

namespace DiagnosisFile_XML.XML_POPUP
    {
        public class struct_XML_Popup
            {

                public Dictionary<string, string> Tips = new Dictionary<string, string>();
            }
    }
