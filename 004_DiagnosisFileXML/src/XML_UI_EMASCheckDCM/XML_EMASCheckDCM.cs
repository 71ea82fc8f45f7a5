/*
 * Holds the texts read for XML_EMASCheckDCM: seven strings, an ordered list of query methods and a
 * key-to-text map of tips, each behind a property with no checks.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_EMASCheckDCM
{
    public class XML_EMASCheckDCM
    {
        string alertCaptionText;
        string queryButton;
        string queryMethodChoose;
        /// <summary>
        /// Null until assigned; the parser gives it a new list, which stays empty when the file has
        /// no QueryMethods entries.
        /// </summary>
        List<string> queryMethods;
        string fileNameText;
        string versionText;
        string fileDescriptionText;
        string commentText;
        /// <summary>
        /// Keyed by each tip's key attribute, so no two entries share a key.
        /// </summary>
        Dictionary<string, string> tips;
        public string AlertCaptionText { get => alertCaptionText; set => alertCaptionText = value; }
        public List<string> QueryMethods { get => queryMethods; set => queryMethods = value; }
        public string QueryButton { get => queryButton; set => queryButton = value; }
        public string QueryMethodChoose { get => queryMethodChoose; set => queryMethodChoose = value; }
        public string FileNameText { get => fileNameText; set => fileNameText = value; }
        public string VersionText { get => versionText; set => versionText = value; }
        public string FileDescriptionText { get => fileDescriptionText; set => fileDescriptionText = value; }
        public string CommentText { get => commentText; set => commentText = value; }

        public Dictionary<string, string> Tips { get => tips; set => tips = value; }
    }
}
