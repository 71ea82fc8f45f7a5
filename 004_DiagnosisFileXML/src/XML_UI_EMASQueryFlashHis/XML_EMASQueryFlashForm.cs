/*
 * Holds the texts read for XML_EMASQueryFlashForm: twelve strings, an ordered list of query
 * methods and a key-to-text map of tips, each behind a property that reads or writes its field
 * with no checks. Parse_XML_EMASQueryFlashHistory fills every one of them from a single file
 * section.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_EMASQueryFlashHis
{
    public class XML_EMASQueryFlashForm
    {
        string alertCaptionText;
        string queryMethodChoose;
        string queryDateChoose;
        string getUserButton;
        string queryButton;
        string engNumberText;
        string actEngNumberText;
        string orderNumberText;
        string eCUDataNameText;
        string userNameText;
        string flashDateText;
        string flashTimesText;
        /// <summary>
        /// Null until assigned; the parser fills it in document order and keeps duplicate entries.
        /// </summary>
        List<string> queryMethods;
        /// <summary>
        /// Null until assigned; keys come from each tip's key attribute, so no two entries share a
        /// key.
        /// </summary>
        Dictionary<string, string> tips;
        public string AlertCaptionText { get => alertCaptionText; set => alertCaptionText = value; }
        public string QueryMethodChoose { get => queryMethodChoose; set => queryMethodChoose = value; }
        public string QueryDateChoose { get => queryDateChoose; set => queryDateChoose = value; }
        public string GetUserButton { get => getUserButton; set => getUserButton = value; }
        public string QueryButton { get => queryButton; set => queryButton = value; }
        public string EngNumberText { get => engNumberText; set => engNumberText = value; }
        public string ActEngNumberText { get => actEngNumberText; set => actEngNumberText = value; }
        public string OrderNumberText { get => orderNumberText; set => orderNumberText = value; }
        public string ECUDataNameText { get => eCUDataNameText; set => eCUDataNameText = value; }
        public string UserNameText { get => userNameText; set => userNameText = value; }
        public string FlashDateText { get => flashDateText; set => flashDateText = value; }
        public string FlashTimesText { get => flashTimesText; set => flashTimesText = value; }
        public List<string> QueryMethods { get => queryMethods; set => queryMethods = value; }
        public Dictionary<string, string> Tips { get => tips; set => tips = value; }
    }
}
