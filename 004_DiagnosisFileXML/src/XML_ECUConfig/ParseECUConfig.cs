/*
 * Loads the XML at documentPath, which throws on a missing or malformed file. Otherwise it returns
 * 0 with an empty ECUConfig.
 */
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_ECUConfig
{
    public class ParseECUConfig
    {
        public int ParseECUConfigMethod(string documentPath,out ECUConfig ecuConfig)
        {
            ecuConfig = new ECUConfig();
            XDocument xDocument = XDocument.Load(documentPath);


            return 0;
        }

    }
}
