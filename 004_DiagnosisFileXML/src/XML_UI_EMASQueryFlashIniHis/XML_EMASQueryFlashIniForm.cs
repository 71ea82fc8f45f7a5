/*
 * Holds the texts that the flash-INI history query parser reads from XML: caption, query choices,
 * buttons, column labels, query method names and tips. All members are plain read/write properties
 * with no checks. Each one is null until it is assigned.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_EMASQueryFlashIniHis
{
    /// <summary>
    /// Setters store references unchanged, so the list and dictionary are shared with whoever
    /// assigned them.
    /// </summary>
    public class XML_EMASQueryFlashIniForm
    {
        //标题
        private string alertCaptionText;

        //查询
        private string queryMethodChoose;
        private string queryDateChoose;
        private string getUserButton;
        private string queryButton;

        //数据
        private string engNumberText;
        private string iniFileNameText;
        private string userNameText;
        private string flashDateText;
        private string flashTypeText;
        /// <summary>
        /// Holds the QueryMethods child texts in document order; null until the parser creates it.
        /// </summary>
        private List<string> queryMethods;
        /// <summary>
        /// These two remain null when the XML omits them, since the parser reads them only if
        /// present.
        /// </summary>
        private string versionText;
        private string dtcText;
        /// <summary>
        /// Maps each Tips child's key attribute to its text, with unique keys because entries are
        /// added with Add.
        /// </summary>
        private Dictionary<string,string> tips;

        public string AlertCaptionText { get => alertCaptionText; set => alertCaptionText = value; }
        public string QueryMethodChoose { get => queryMethodChoose; set => queryMethodChoose = value; }
        public string QueryDateChoose { get => queryDateChoose; set => queryDateChoose = value; }
        public string GetUserButton { get => getUserButton; set => getUserButton = value; }
        public string QueryButton { get => queryButton; set => queryButton = value; }
        public string EngNumberText { get => engNumberText; set => engNumberText = value; }
        public string INIFileNameText { get => iniFileNameText; set => iniFileNameText = value; }
        public string UserNameText { get => userNameText; set => userNameText = value; }
        public string FlashDateText { get => flashDateText; set => flashDateText = value; }
        public string FlashTypeText { get => flashTypeText; set => flashTypeText = value; }
        public List<string> QueryMethods { get => queryMethods; set => queryMethods = value; }
        public string VersionText { get => versionText; set => versionText = value; }
        public string DTCText { get => dtcText; set => dtcText = value; }
        public Dictionary<string,string> Tips { get => tips; set => tips = value; }
    }
}
