/*
 * A simple key/value pair held in two public string fields, both null until assigned.
 */
namespace DiagnosisFile_XML
{
    public class XML_Tip
    {
        public string key;
        public string value;
    }
}
