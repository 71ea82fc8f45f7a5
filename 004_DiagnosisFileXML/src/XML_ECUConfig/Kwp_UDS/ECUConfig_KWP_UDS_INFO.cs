/*
 * Declares no members of its own and exposes only the inherited Mode and Session.
 */
namespace DiagnosisFile_XML.XML_ECUConfig.Kwp_UDS
{
    public class ECUConfig_KWP_UDS_INFO : ECUConfig_KWP_UDS_General
    {

    }
}
