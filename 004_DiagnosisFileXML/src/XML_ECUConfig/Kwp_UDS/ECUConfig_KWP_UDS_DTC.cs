/*
 * Adds nothing of its own and carries only the Mode and Session inherited from the base.
 */
namespace DiagnosisFile_XML.XML_ECUConfig.Kwp_UDS
{
    public class ECUConfig_KWP_UDS_DTC : ECUConfig_KWP_UDS_General
    {
  
    }
}
