/*
 * A plain holder for the main screen's display texts: the function name, version, icon path, five
 * menu or status labels, seventeen numbered title strings and a key-to-text tips dictionary.
 * Parse_XML_EMASMainForm creates one and sets every property from a single MainForm XML element in
 * one pass. Nothing here checks, trims or defaults a value, so code that reads the object must
 * cope with null properties when it was only partly filled.
 */
using System;
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_EMASMainPage
{
    /// <summary>
    /// Every string starts as null and becomes text only when it is assigned, so a parse that fails
    /// part way leaves a mix of set and null properties.
    /// </summary>
    public class XML_EMASMainForm
    {
        /// <summary>
        /// 主界面基础数据类
        /// </summary>
        private String chineseName;     //功能名称
        private String version;     //版本
        private string iconPath; //功能板块图标路径
        //车系配置
        private string loadingText;
        /// <summary>
        /// Labels for loading, system configuration, code change, user change and exit; the parser
        /// reads each one from the child element named like its property.
        /// </summary>
        private string systemConfigText;
        private string changeCodeText;
        private string changeUserText;
        private string exitText;
        //界面标题
        private string title1Text;
        /// <summary>
        /// The titles are seventeen separate fields rather than a list, so an eighteenth title
        /// needs a new field, a new property and a new parser line.
        /// </summary>
        private string title2Text;
        private string title3Text;
        private string title4Text;
        private string title5Text;
        private string title6Text;
        private string title7Text;
        private string title8Text;
        private string title9Text;
        private string title10Text;
        private string title11Text;
        private string title12Text;
        private string title13Text;
        private string title14Text;
        private string title15Text;
        private string title16Text;
        private string title17Text;

        //Tips
        private Dictionary<String, String> tips;

        /// <summary>
        /// The properties are plain pass-throughs with no validation, so null or empty text is
        /// stored as given.
        /// </summary>
        public string ChineseName { get => chineseName; set => chineseName = value; }
        public string Version { get => version; set => version = value; }
        public string IconPath { get => iconPath; set => iconPath = value; }
        public string LoadingText { get => loadingText; set => loadingText = value; }
        public string SystemConfigText { get => systemConfigText; set => systemConfigText = value; }
        public string ChangeCodeText { get => changeCodeText; set => changeCodeText = value; }
        public string ChangeUserText { get => changeUserText; set => changeUserText = value; }
        public string ExitText { get => exitText; set => exitText = value; }
        public string Title1Text { get => title1Text; set => title1Text = value; }
        public string Title2Text { get => title2Text; set => title2Text = value; }
        public string Title3Text { get => title3Text; set => title3Text = value; }
        public string Title4Text { get => title4Text; set => title4Text = value; }
        public string Title5Text { get => title5Text; set => title5Text = value; }
        public string Title6Text { get => title6Text; set => title6Text = value; }
        public string Title7Text { get => title7Text; set => title7Text = value; }
        public string Title8Text { get => title8Text; set => title8Text = value; }
        public string Title9Text { get => title9Text; set => title9Text = value; }
        public string Title10Text { get => title10Text; set => title10Text = value; }
        public string Title11Text { get => title11Text; set => title11Text = value; }
        public string Title12Text { get => title12Text; set => title12Text = value; }
        public string Title13Text { get => title13Text; set => title13Text = value; }
        public string Title14Text { get => title14Text; set => title14Text = value; }
        public string Title15Text { get => title15Text; set => title15Text = value; }
        public string Title16Text { get => title16Text; set => title16Text = value; }
        public string Title17Text { get => title17Text; set => title17Text = value; }
        /// <summary>
        /// Tips stays null until it is assigned; the parser fills it with one entry per tip
        /// element, keyed by the element's key attribute, with the element's text as the value.
        /// </summary>
        public Dictionary<string, string> Tips { get => tips; set => tips = value; }
    }
}
