/*
 * Reads a form's display strings and keyed tip messages from an XML file into an
 * XML_EMASDCMReleaseForm. The static parser first gets an XDocument from
 * DiagXMLDecrypt.XMLDecrypt. When that call returns false, it loads the path as plain XML instead.
 * It then copies the text of fixed child elements under Function/QueryForm into the form's
 * properties and fills its Tips dictionary. Any exception ends parsing with -1, and a complete
 * read returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_UI_EMASDCMRelease
{
    public class Parse_XML_EMASDCMRelease
    {
        //XML解析
        public static int parse_XML_EMASDCMReleaseForm(string path, out XML_EMASDCMReleaseForm DCMReleaseHisFormm)
        {
            // 分析此表对象
            DCMReleaseHisFormm = new XML_EMASDCMReleaseForm();
            try
            {
                //明文处理
                XDocument doc = new XDocument();
                // A false result from the decrypt call means the file is taken as plain XML
                // instead; if that plain load fails (missing file, malformed XML), the exception
                // is caught and -1 is returned.
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref doc))
                {
                    doc = XDocument.Load(path);
                }
                // Element returns null for a missing child, so a missing Function, QueryForm or
                // any named element below makes .Value throw NullReferenceException, which ends as
                // -1. Only element names matter here, not their order in the file.
                XElement root = doc.Element("Function").Element("QueryForm");
                DCMReleaseHisFormm.AlertCaptionText = root.Element("AlertCaptionText").Value;
                DCMReleaseHisFormm.QueryButton = root.Element("QueryButton").Value;
                DCMReleaseHisFormm.ReleaseButton = root.Element("ReleaseButton").Value;
                DCMReleaseHisFormm.EngNumberText = root.Element("EngNumberText").Value;
                DCMReleaseHisFormm.UserNameText = root.Element("UserNameText").Value;
                DCMReleaseHisFormm.ReleaseTimesText = root.Element("ReleaseTimesText").Value;
                DCMReleaseHisFormm.BackButton = root.Element("BackButton").Value;
                DCMReleaseHisFormm.ChooseText = root.Element("ChooseText").Value;
                DCMReleaseHisFormm.FileNameText = root.Element("FileNameText").Value;
                DCMReleaseHisFormm.VersionText = root.Element("VersionText").Value;
                DCMReleaseHisFormm.DescriptionText = root.Element("DescriptionText").Value;
                DCMReleaseHisFormm.CommentText = root.Element("CommentText").Value;
                DCMReleaseHisFormm.UploadFlashText = root.Element("UploadFlashText").Value;
                DCMReleaseHisFormm.ComposeFlashText = root.Element("ComposeFlashText").Value;
                DCMReleaseHisFormm.FlashTypeText = root.Element("FlashTypeText").Value;
                //XML解析提示
                IEnumerable<XElement> tips = from item in root.Elements("Tips").Elements() select item;
                // This runs only after every text element was read, so if one of them was missing,
                // the form's Tips stays null.
                DCMReleaseHisFormm.Tips = new Dictionary<string, string>();
                foreach (XElement item in tips)
                {
                    //元素属性KEY
                    DCMReleaseHisFormm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                }
            }
            catch (Exception ex)
            {
                // Every failure maps to the same -1; the exception itself is discarded.
                return -1;
            }
            return 0;
        }
    }

    /// <summary>
    /// Plain holder for the parsed strings: each property is a direct get/set over its field with
    /// no checks, and Tips is null until a parser assigns it.
    /// </summary>
    public class XML_EMASDCMReleaseForm
    {
        private string alertCaptionText;
        private string queryButton;
        private string releaseButton;
        private string backButton;
        private string userNameText;
        private string engNumberText;
        private string releaseTimesText;
        private string chooseText;
        private string fileNameText;
        private string versionText;
        private string descriptionText;
        private string commentText;
        private string uploadFlashText;
        private string composeFlashText;
        private string flashTypeText;
        private Dictionary<string, string> tips;

        public string AlertCaptionText
        {
            get { return alertCaptionText; }
            set { alertCaptionText = value; }
        }

        public string QueryButton
        {
            get { return queryButton; }
            set { queryButton = value; }
        }

        public string ReleaseButton
        {
            get { return releaseButton; }
            set { releaseButton = value; }
        }

        public string BackButton
        {
            get { return backButton; }
            set { backButton = value; }
        }

        public string UserNameText
        {
            get { return userNameText; }
            set { userNameText = value; }
        }

        public string EngNumberText
        {
            get { return engNumberText; }
            set { engNumberText = value; }
        }

        public string ReleaseTimesText
        {
            get { return releaseTimesText; }
            set { releaseTimesText = value; }
        }

        public string ChooseText
        {
            get { return chooseText; }
            set { chooseText = value; }
        }

        public string FileNameText
        {
            get { return fileNameText; }
            set { fileNameText = value; }
        }

        public string VersionText
        {
            get { return versionText; }
            set { versionText = value; }
        }

        public string DescriptionText
        {
            get { return descriptionText; }
            set { descriptionText = value; }
        }

        public string CommentText
        {
            get { return commentText; }
            set { commentText = value; }
        }

        public string UploadFlashText
        {
            get { return uploadFlashText; }
            set { uploadFlashText = value; }
        }

        public string ComposeFlashText
        {
            get { return composeFlashText; }
            set { composeFlashText = value; }
        }

        public string FlashTypeText
        {
            get { return flashTypeText; }
            set { flashTypeText = value; }
        }

        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }
    }
}
