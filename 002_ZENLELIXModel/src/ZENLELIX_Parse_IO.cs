/*
 * Wraps a list of ZENLELIX_Parse_IOVersion entries, which is null until assigned.
 */
using System.Collections.Generic;

namespace ZENLELIX.Model 
{
    public class ZENLELIX_Parse_IO
    {
        public List<ZENLELIX_Parse_IOVersion> IOVersions { get; set; }
    }
}
