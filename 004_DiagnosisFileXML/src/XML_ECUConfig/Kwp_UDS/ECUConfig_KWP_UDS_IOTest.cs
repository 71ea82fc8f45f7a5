/*
 * Internal empty class, so code outside this assembly cannot reference it.
 */
namespace DiagnosisFile_XML.XML_ECUConfig.Kwp_UDS
{
    class ECUConfig_KWP_UDS_IOTest
    {

    }
}
