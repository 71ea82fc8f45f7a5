/*
 * Groups eleven string settings with a list of ZENLELIX_Parse_DTCTip value and description pairs.
 * All are auto-properties with no defaults, so each reads null until set.
 */
using System.Collections.Generic;

namespace ZENLELIX.Model 
{
    public class ZENLELIX_Parse_DTCConfig
    {
        public string Session { get; set; }
        public string Mode { get; set; }
        public string Securityaccess { get; set; }
        public string Dtcstatusmask { get; set; }
        public string Statusofdtc { get; set; }
        public string Groupofdtc { get; set; }
        public string Length { get; set; }
        public string FlagStart { get; set; }
        public string FlagEnd { get; set; }
        public string Statebegin { get; set; }
        public string Statelength { get; set; }
        public List<ZENLELIX_Parse_DTCTip> DTCTips { get; set; }
    }
}
