/*
 * Holds the values of one Instruction section as filled by the parser. It has plain get/set
 * properties with no checks, so Tips stays null until something assigns a dictionary.
 */
using System;
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_InstructionForm
{
    public class XML_InstructionForm
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string type;

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        private string path;

        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        private Dictionary<string, string> tips;

        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }
    }
}
