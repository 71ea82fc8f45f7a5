/*
 * Groups a path taken from a publish element's path attribute with the file paths nested under
 * that element; PhasePublish.PhaseDependentFiles fills both.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.Xml_Publish
{
   public class Depedents
    {
        private string dllpath;
        private List<DependentFiles> dependentfiles;

        public string Dllpath
        {
            get { return dllpath; }
            set { dllpath = value; }
        }

        public List<DependentFiles> Dependentfiles
        {
            get { return dependentfiles; }
            set { dependentfiles = value; }
        }
    }
}
