/*
 * One ECU in the repair-direct tree: its name and id, read from XML attributes, and its items in
 * file order.
 */
using System;
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_RepairDirect
{
    public class RepairDirectECU
    {
        private String name;
        private String id;
        private List<RepairDirectItem> items;

        public string Name { get => name; set => name = value; }
        public string ID { get => id; set => id = value; }
        public List<RepairDirectItem> Items { get => items; set => items = value; }
    }
}
