/*
 * Empty internal class, usable only within this assembly.
 */
namespace DiagnosisFile_XML.XML_ECUConfig.Kwp_UDS
{
    class ECUConfig_KWP_UDS_Flash
    {

    }
}
