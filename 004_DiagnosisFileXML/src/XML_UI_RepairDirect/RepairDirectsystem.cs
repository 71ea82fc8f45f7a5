/*
 * One repair-direct system: its name and id from XML attributes, and its ECUs in document order.
 */
using System;
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_RepairDirect
{
    public class RepairDirectsystem
    {
        private String name;
        private String id;
        private List<RepairDirectECU> ecu;

        public string Name { get => name; set => name = value; }
        public string ID { get => id; set => id = value; }
        public List<RepairDirectECU> Ecu { get => ecu; set => ecu = value; }
    }
}
