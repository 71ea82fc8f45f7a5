/*
 * Carries the text of one RepairGuid section between Parse_XML_RepairGuidForm and its callers. It
 * has twelve string properties named after the XML elements they mirror, plus a Tips dictionary
 * keyed by each tip's key attribute. The properties are plain get/set with no checks, so every
 * value is null until assigned.
 */
using System.Collections.Generic;


namespace DiagnosisFile_XML.XML_UI_RepairGuidForm
{
  public class XML_RepairGuidForm
    {
        /// <summary>
        /// Written back by the set method, so it must be non-null then, like every string here
        /// except PicturePath.
        /// </summary>
        private string repairGuidNull;

        public string RepairGuidNull
        {
            get { return repairGuidNull; }
            set { repairGuidNull = value; }
        }

        private string dtcReason;

        public string DTCReason
        {
            get { return dtcReason; }
            set { dtcReason = value; }
        }

        private string dtcResult;

        public string DTCResult
        {
            get { return dtcResult; }
            set { dtcResult = value; }
        }

        private string dtcMethod;

        public string DTCMethod
        {
            get { return dtcMethod; }
            set { dtcMethod = value; }
        }

        private string dtcMETHODAttentions;

        public string DTCMETHODAttentions
        {
            get { return dtcMETHODAttentions; }
            set { dtcMETHODAttentions = value; }
        }

        private string relatedDataFlow;

        public string RelatedDataFlow
        {
            get { return relatedDataFlow; }
            set { relatedDataFlow = value; }
        }

        /// <summary>
        /// Filled by parsing, but set_XML_RepirGuidForm never writes it back, so changing it has no
        /// effect on the file.
        /// </summary>
        private string picturePath;

        public string PicturePath
        {
            get { return picturePath; }
            set { picturePath = value; }
        }

        private string relatedDepartment;

        public string RelatedDepartment
        {
            get { return relatedDepartment; }
            set { relatedDepartment = value; }
        }

        private string relatedCase;

        public string RelatedCase
        {
            get { return relatedCase; }
            set { relatedCase = value; }
        }

        private string dtc;

        public string DTC
        {
            get { return dtc; }
            set { dtc = value; }
        }

        private string backButtonText;

        public string BackButtonText
        {
            get { return backButtonText; }
            set { backButtonText = value; }
        }

        private string title;

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// When this form is passed to the set method and the file has any tips, this must be
        /// non-null and hold every key the file's Tips section has. Otherwise the write returns -1
        /// without saving.
        /// </summary>
        private Dictionary<string, string> tips;

        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }
    }
}
