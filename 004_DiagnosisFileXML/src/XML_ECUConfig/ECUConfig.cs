/*
 * Empty configuration type; ParseECUConfig returns a new instance of it.
 */
namespace DiagnosisFile_XML.XML_ECUConfig
{
    public class ECUConfig
    {
 
    }
}
