/*
 * Holds one subsystem of the repair-data screen, taken from a RepairDataSystem element: its name
 * and id attributes plus one RepairDataECU per RepairDataEcu child, kept in file order. The set
 * method matches entries to the file by that order.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_RepairData
{
    public class RepairDatasystem
    {
        private string name;

        private string id;

        private List<RepairDataECU> ecu;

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

        public List<RepairDataECU> Ecu
        {
            get
            {
                return ecu;
            }

            set
            {
                ecu = value;
            }
        }
    }
}
