/*
 * Holds one ECU entry of the repair-data screen: the name and id attributes of a RepairDataEcu
 * element and its RepairItem children as a list. Parse_XML_RepairDataForm fills it and nests it
 * inside a RepairDatasystem.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_RepairData
{
    public class RepairDataECU
    {
        private string name;

        private string id;

        private List<RepairDataItem> items;

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public string ID
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public List<RepairDataItem> Items
        {
            get
            {
                return items;
            }

            set
            {
                items = value;
            }
        }
    }
}
