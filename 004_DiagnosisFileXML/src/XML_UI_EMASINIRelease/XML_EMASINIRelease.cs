/*
 * Holds the caption, button, label and tip texts that the release-form parser reads from XML, as
 * read/write properties over private fields. No value is checked, trimmed or defaulted. Each
 * string, the list and the dictionary stay null until something assigns them.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_EMASINIRelease
{
    /// <summary>
    /// Setters store the given reference as-is, so a caller that keeps the list or dictionary it
    /// assigned still shares it with this object.
    /// </summary>
    public class XML_EMASINIRelease
    {
        private string alertCaptionText;
        private string releaseButton;
        private string recycleButton;
        private string queryButton;
        private string releaseTimesText;
        private string userNameText;
        private string engineNumText;
        private string orderNumText;
        private string versionChooseText;
        private string queryMethodChoose;
        private string chooseText;
        private string dataVersionText;
        private string dataFileNameText;
        private string dataIDText;
        private string createTimeText;
        private string creatorText;
        private string dataDescriptText;
        private string dataCommentText;
        /// <summary>
        /// Filled in the document order of the QueryMethods children, so index positions match that
        /// order.
        /// </summary>
        private List<string> queryMethods;
        /// <summary>
        /// Maps each Tips child's key attribute to its text; keys are unique because the parser
        /// adds them with Dictionary.Add.
        /// </summary>
        private Dictionary<string, string> tips;

        public string AlertCaptionText { get => alertCaptionText; set => alertCaptionText = value; }
        public string ReleaseButton { get => releaseButton; set => releaseButton = value; }
        public string RecycleButton { get => recycleButton; set => recycleButton = value; }
        public string QueryButton { get => queryButton; set => queryButton = value; }
        public string ReleaseTimesText { get => releaseTimesText; set => releaseTimesText = value; }
        public string UserNameText { get => userNameText; set => userNameText = value; }
        public string EngineNumText { get => engineNumText; set => engineNumText = value; }
        public string OrderNumText { get => orderNumText; set => orderNumText = value; }
        public string VersionChooseText { get => versionChooseText; set => versionChooseText = value; }
        public string QueryMethodChoose { get => queryMethodChoose; set => queryMethodChoose = value; }
        public string ChooseText { get => chooseText; set => chooseText = value; }
        public string DataVersionText { get => dataVersionText; set => dataVersionText = value; }
        public string DataFileNameText { get => dataFileNameText; set => dataFileNameText = value; }
        public string DataIDText { get => dataIDText; set => dataIDText = value; }
        public string CreateTimeText { get => createTimeText; set => createTimeText = value; }
        public string CreatorText { get => creatorText; set => creatorText = value; }
        public string DataDescriptText { get => dataDescriptText; set => dataDescriptText = value; }
        public string DataCommentText { get => dataCommentText; set => dataCommentText = value; }
        /// <summary>
        /// Null on a fresh instance; the parser replaces it with a new list before adding items.
        /// </summary>
        public List<string> QueryMethods { get => queryMethods; set => queryMethods = value; }
        public Dictionary<string, string> Tips { get => tips; set => tips = value; }
    }
}
