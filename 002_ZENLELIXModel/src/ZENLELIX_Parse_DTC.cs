/*
 * Wraps a list of ZENLELIX_Parse_DTCVersion entries, which is null until assigned.
 */
using System.Collections.Generic;

namespace ZENLELIX.Model 
{
    public class ZENLELIX_Parse_DTC
    {
        public List<ZENLELIX_Parse_DTCVersion> DTCVersions { get; set; }
    }
}
