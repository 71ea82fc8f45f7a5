/*
 * Wraps one dependent file path taken from a child element's text.
 */
namespace DiagnosisFile_XML.Xml_Publish
{
   public class DependentFiles
    {
        private string repath;

        public string Repath
        {
            get { return repath; }
            set { repath = value; }
        }
    }
}
