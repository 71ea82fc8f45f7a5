/*
 * Wraps a list of ZENLELIX_Parse_StatisticVersion entries, which is null until assigned.
 */
using System.Collections.Generic;

namespace ZENLELIX.Model 
{
    public class ZENLELIX_Parse_Statistic
    {
        public List<ZENLELIX_Parse_StatisticVersion> StatisticVersions { get; set; }
    }
}
