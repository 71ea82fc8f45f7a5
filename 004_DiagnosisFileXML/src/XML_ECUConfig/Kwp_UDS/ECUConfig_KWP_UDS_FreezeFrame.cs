/*
 * Public class that declares no members, so only default construction is possible.
 */
namespace DiagnosisFile_XML.XML_ECUConfig.Kwp_UDS
{
    public class ECUConfig_KWP_UDS_FreezeFrame
    {

    }
}
