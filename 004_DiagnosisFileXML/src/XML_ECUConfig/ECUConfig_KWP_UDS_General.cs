/*
 * Base class holding unsigned Mode and Session values, both 0 until set, which the DTC and INFO
 * configs inherit.
 */
namespace DiagnosisFile_XML.XML_ECUConfig
{
    public class ECUConfig_KWP_UDS_General
    {
        private uint mode;

        public uint Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        private uint session;

        public uint Session
        {
            get { return session; }
            set { session = value; }
        }



    }
}
