/*
 * Public class that declares no members and no base class.
 */
namespace DiagnosisFile_XML.XML_ECUConfig.Kwp_UDS
{
    public class ECUConfig_KWP_UDS_EMASFlash
    {

    }
}
