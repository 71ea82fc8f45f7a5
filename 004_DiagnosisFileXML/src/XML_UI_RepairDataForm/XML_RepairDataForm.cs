/*
 * Carries the repair-data screen's settings between Parse_XML_RepairDataForm and the caller: title
 * text, reminder text, the subsystem tree and tips keyed by their key attribute. When passed to
 * the set method, Systems must mirror the file's order and counts, and Tips must contain every key
 * in the file.
 */
using System.Collections.Generic;
using DiagnosisFile_XML.XML_UI_RepairData;

namespace DiagnosisFile_XML.XML_UI_RepairDataForm
{
    public class XML_RepairDataForm
    {
        private string repairDocText;

        private string repairDocRemindText;

        private Dictionary<string, string> tips;

        private List<RepairDatasystem> systems;

        public string RepairDocText
        {
            get
            {
                return repairDocText;
            }

            set
            {
                repairDocText = value;
            }
        }

        public string RepairDocRemindText
        {
            get
            {
                return repairDocRemindText;
            }

            set
            {
                repairDocRemindText = value;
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

        public List<RepairDatasystem> Systems
        {
            get
            {
                return systems;
            }

            set
            {
                systems = value;
            }
        }
    }
}
