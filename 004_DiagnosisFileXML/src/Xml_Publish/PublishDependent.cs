/*
 * Holds the dependency groups that PhasePublish.PhaseDependentFiles replaces with a fresh list and
 * then fills.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.Xml_Publish
{
   public class PublishDependent
    {
        private List<Depedents> dependents;

        public List<Depedents> Dependents
        {
            get { return dependents; }
            set { dependents = value; }
        }
    }
}
