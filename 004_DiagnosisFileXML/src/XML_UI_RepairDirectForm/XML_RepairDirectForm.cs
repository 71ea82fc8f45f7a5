/*
 * Holds the RepairDirect section of a diagnosis file: six display texts, a tips dictionary keyed
 * by the file's key attributes, and a list of systems, each holding ECUs that each hold items.
 * Parse_XML_RepairDirectForm fills the object, and set_XML_RepirDataForm reads it back, matching
 * systems, ECUs and items to file elements by list position.
 */
using DiagnosisFile_XML.XML_UI_RepairDirect;
using System;
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_RepairDirectForm
{
    public class XML_RepairDirectForm
    {
        private String repairDirectText;
        private String possibleDTCReason;
        private String id;
        private String relatedDataFlow;
        private String relatedEvent;

        private string commonFault;
        private string repairDirect2Symp;
        private Dictionary<String, String> tips;

        /// <summary>
        /// Order matters here. The writer pairs Systems[i] with the i-th RepairDirectSystem
        /// element, so reordering entries renames the wrong elements, and dropping entries makes
        /// the write fail.
        /// </summary>
        private List<RepairDirectsystem> systems;

        public string RepairDirectText { get => repairDirectText; set => repairDirectText = value; }
        public string PossibleDTCReason { get => possibleDTCReason; set => possibleDTCReason = value; }
        public string ID { get => id; set => id = value; }
        public string RelatedDataFlow { get => relatedDataFlow; set => relatedDataFlow = value; }
        public string RelatedEvent { get => relatedEvent; set => relatedEvent = value; }
        public string CommonFault { get => commonFault; set => commonFault = value; }
        public string RepairDirect2Symp { get => repairDirect2Symp; set => repairDirect2Symp = value; }
        /// <summary>
        /// When this form is written back, the dictionary must contain every key found in the
        /// file's tips, or the write returns -1.
        /// </summary>
        public Dictionary<string, string> Tips { get => tips; set => tips = value; }
        public List<RepairDirectsystem> Systems { get => systems; set => systems = value; }
    }
}
