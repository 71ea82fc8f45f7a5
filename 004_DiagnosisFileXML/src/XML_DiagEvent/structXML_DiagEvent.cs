/*
 * Data holders for diagnostic-event settings. Event and no-comm entries inherit the controller
 * properties and add name, order and enable strings. Display and combo-box entries instead carry
 * per-function lists of text keys or file paths. The fields declared here start as empty strings
 * and empty lists, not null, unlike the inherited properties.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using UILViewSupport.UILDiagSetting;

namespace DiagnosisFile_XML.XML_DiagEvent
{
    public class structXML_DiagEvent : UILDiagConfig_Controller
    {
        public string name = "";
        public string order = "";
        public string enable = "";
    }

    public class structXML_DiagEventDisplay
    {
        public string name = "";
        public string order = "";
        public string enable = "";
        public List<structXML_DiagEventDisplayFunction> Functions = new List<structXML_DiagEventDisplayFunction>();
    }

    public class structXML_DiagEventDisplayFunction
    {
        public string id = "";
        public string enable = "";
        public List<string> textkeys = new List<string>();
    }

    public class structXML_DiagEventComboxlist
    {
        public string name = "";
        public string order = "";
        public string enable = "";
        public List<structXML_DiagEventComboxlistFunction> Functions = new List<structXML_DiagEventComboxlistFunction>();
    }

    public class structXML_DiagEventNoComm:UILDiagConfig_Controller
    {
        public string name = "";
        public string order = "";
        public string enable = "";
    }

    /// <summary>
    /// One combo-box function: its id and the file paths listed for it.
    /// </summary>
    public class structXML_DiagEventComboxlistFunction
    {
        public string id = "";
        public List<string> FilePaths = new List<string>();
    }
}
