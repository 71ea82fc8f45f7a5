/*
 * Bundles a ZENLELIX_Parse_DTCConfig and a ZENLELIX_ClearDTCConfig into one object. Neither is
 * created here, so both stay null until assigned.
 */
namespace ZENLELIX.Model 
{
    public class ZENLELIX_Parse_ProConfig
    {
        private ZENLELIX_Parse_DTCConfig dtcConfig;
        public ZENLELIX_Parse_DTCConfig DtcConfig
        {
            get { return dtcConfig; }
            set { dtcConfig = value; }
        }

        private ZENLELIX_ClearDTCConfig cleardtcConfig;

        public ZENLELIX_ClearDTCConfig CleardtcConfig
        {
            get { return cleardtcConfig; }
            set { cleardtcConfig = value; }
        }
    }
}
