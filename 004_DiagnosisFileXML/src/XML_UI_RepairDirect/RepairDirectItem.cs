/*
 * One repair-direct item: its name, plus three file names the parser stores in a fixed order.
 */
using System;
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_RepairDirect
{
    public class RepairDirectItem
    {
        private String name;
        private List<String> path;

        public string Name { get => name; set => name = value; }
        public List<string> Path { get => path; set => path = value; }
    }
}
