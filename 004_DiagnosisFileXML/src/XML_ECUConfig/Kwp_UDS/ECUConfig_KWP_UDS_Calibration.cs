/*
 * Empty class with no access modifier, so it is internal to this assembly.
 */
namespace DiagnosisFile_XML.XML_ECUConfig.Kwp_UDS
{
    class ECUConfig_KWP_UDS_Calibration
    {

    }
}
