/*
 * Holds one repair item, taken from a RepairItem element's name and path attributes; when saving,
 * only the name is written back to the file, never the path.
 */
namespace DiagnosisFile_XML.XML_UI_RepairData
{
    public class RepairDataItem
    {
        private string name;

        private string path;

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

        public string Path
        {
            get
            {
                return path;
            }

            set
            {
                path = value;
            }
        }
    }
}
