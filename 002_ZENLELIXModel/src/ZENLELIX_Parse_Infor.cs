/*
 * Wraps a list of ZENLELIX_Parse_InforVersion entries, which is null until assigned.
 */
using System.Collections.Generic;

namespace ZENLELIX.Model 
{
    public class ZENLELIX_Parse_Infor
    {
        public List<ZENLELIX_Parse_InforVersion> Inforversions { get; set; }
    }
}
