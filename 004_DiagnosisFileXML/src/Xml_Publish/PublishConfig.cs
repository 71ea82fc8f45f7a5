/*
 * Holds a list of file paths; the field stays null until the property is set.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.Xml_Publish
{
   public class PublishConfig
    {
        private List<string> filepaths;

        public List<string> Filepaths
        {
            get { return filepaths; }
            set { filepaths = value; }
        }
    }
}
