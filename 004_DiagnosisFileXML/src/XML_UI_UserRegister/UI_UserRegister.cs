/*
 * Reads the registration form texts from Function/User in an XML file that may be encrypted, and
 * writes an edited set back. Each method first tries DiagXMLDecrypt.XMLDecrypt and loads the file
 * as plain XML when that returns false. Reading copies fifteen named child texts and a keyed Tips
 * list into an XML_UserRegister. Writing replaces the text of those same elements with the
 * argument's values and re-encrypts before saving when the input was encrypted. Both return 0 on
 * success and -1 when anything throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_UI_UserRegister
{
    public class Parse_XML_UserRegister
    {
        /// <summary>
        /// On -1 the out object still comes back, partly filled, with Tips possibly null.
        /// </summary>
        public static int parse_XML_UserRegister(string path, out XML_UserRegister user)
        {
            int result = 0;
            user = new XML_UserRegister();
            try
            {
                XDocument document = new XDocument();
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref document))
                {
                    document = XDocument.Load(path);
                }
                // This uses the same Function/User path as Parse_XML_User but expects different
                // children, such as UserRegisterText and QQText. The file passed in must hold this
                // set, or the first missing element throws and the result is -1.
                XElement root = document.Element("Function").Element("User");
                user._UserRegisterText = root.Element("UserRegisterText").Value;
                user._EMASUserText = root.Element("EMASUserText").Value;
                user._EMASCodeText = root.Element("EMASCodeText").Value;
                user._UserText = root.Element("UserText").Value;
                user._CodeText = root.Element("CodeText").Value;
                user._CodeConfirmText = root.Element("CodeConfirmText").Value;
                user._PhoneText = root.Element("PhoneText").Value;
                user._QQText= root.Element("QQText").Value;
                user._WechatText = root.Element("WechatText").Value;
                user._CompanyText = root.Element("CompanyText").Value;
                user._AddressText= root.Element("AddressText").Value;
                user._CommentText = root.Element("CommentText").Value;
                user._RegisterButton = root.Element("RegisterButton").Value;
                user._ResetButton = root.Element("ResetButton").Value;
                // IconPath is kept as the stored string; nothing resolves or checks it.
                user._IconPath = root.Element("IconPath").Value;
                // Children of every Tips element are merged; with no Tips element the dictionary
                // is left empty.
                IEnumerable<XElement> list = from item in root.Elements("Tips").Elements() select item;
                user.Tips = new Dictionary<string, string>();
                foreach (var item in list)
                {
                    // A missing key attribute or a duplicate key throws, and the parse reports -1.
                    user.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                }
            }
            catch (Exception )
            {
                result = -1;
            }
            return result;
        }
        /// <summary>
        /// The file must already contain every element listed below, since none are created. Every
        /// string property of the argument must be non-null, because the XElement.Value setter
        /// throws on null. Its Tips must hold every key the file has.
        /// </summary>
        public static int set_XML_UserRegister(string path, XML_UserRegister users)
        {
            XML_UserRegister user = new XML_UserRegister();
            int result = 0;
            try
            {
                XDocument document = new XDocument();
                // The decryption result is kept for the final step, which re-encrypts only when it
                // succeeded.
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref document);
                if (!bok)
                {
                    document = XDocument.Load(path);
                }
                XElement root = document.Element("Function").Element("User");
                user._UserRegisterText = root.Element("UserRegisterText").Value;
                // Old text is read before being replaced. All changes stay in memory until the
                // save at the end, so a throw here leaves the file as it was.
                root.Element("UserRegisterText").Value = users._UserRegisterText;
                user._EMASUserText = root.Element("EMASUserText").Value;
                root.Element("EMASUserText").Value = users._EMASUserText;
                user._EMASCodeText = root.Element("EMASCodeText").Value;
                root.Element("EMASCodeText").Value = users._EMASCodeText;
                user._UserText = root.Element("UserText").Value;
                root.Element("UserText").Value = users._UserText;
                user._CodeText = root.Element("CodeText").Value;
                root.Element("CodeText").Value = users._CodeText;
                user._CodeConfirmText = root.Element("CodeConfirmText").Value;
                root.Element("CodeConfirmText").Value = users._CodeConfirmText;
                user._PhoneText = root.Element("PhoneText").Value;
                root.Element("PhoneText").Value = users._PhoneText;
                user._QQText = root.Element("QQText").Value;
                root.Element("QQText").Value = users._QQText;
                user._WechatText = root.Element("WechatText").Value;
                root.Element("WechatText").Value = users._WechatText;
                user._CompanyText = root.Element("CompanyText").Value;
                root.Element("CompanyText").Value = users._CompanyText;
                user._AddressText = root.Element("AddressText").Value;
                root.Element("AddressText").Value = users._AddressText;
                user._CommentText = root.Element("CommentText").Value;
                root.Element("CommentText").Value = users._CommentText;
                user._RegisterButton = root.Element("RegisterButton").Value;
                root.Element("RegisterButton").Value = users._RegisterButton;
                user._ResetButton = root.Element("ResetButton").Value;
                root.Element("ResetButton").Value = users._ResetButton;
                user._IconPath = root.Element("IconPath").Value;
                root.Element("IconPath").Value = users._IconPath;
                IEnumerable<XElement> list = from item in root.Elements("Tips").Elements() select item;
                user.Tips = new Dictionary<string, string>();
                foreach (var item in list)
                {
                    user.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                    // Keys in the argument but not in the file are ignored. A file key absent from
                    // users.Tips throws KeyNotFoundException, so with file keys {a,b} and Tips {a}
                    // the call returns -1 and nothing is saved.
                    item.Value = users.Tips[item.Attribute("key").Value.ToString()];
                }
                // Nothing reaches disk unless every earlier assignment succeeded. A file read
                // through decryption is encrypted again first.
                if (bok && !DiagXMLDecrypt.XMLEncrypt(document, ref document))
                {
                    return -1;
                }
                document.Save(path);
            }
            catch (Exception )
            {
                result = -1;
            }
            return result;
        }
    }
    /// <summary>
    /// Each public property reads and writes the private field named like it without the
    /// underscore. Tips is null until the parser or a caller assigns it, and the set method indexes
    /// it, so it must be assigned before saving.
    /// </summary>
    public class XML_UserRegister
    {
        private string UserRegisterText;

        public string _UserRegisterText
        {
            get { return UserRegisterText; }
            set { UserRegisterText = value; }
        }
        private string EMASUserText;

        public string _EMASUserText
        {
            get { return EMASUserText; }
            set { EMASUserText = value; }
        }
        private string EMASCodeText;

        public string _EMASCodeText
        {
            get { return EMASCodeText; }
            set { EMASCodeText = value; }
        }
        private string UserText;

        public string _UserText
        {
            get { return UserText; }
            set { UserText = value; }
        }
        private string CodeText;

        public string _CodeText
        {
            get { return CodeText; }
            set { CodeText = value; }
        }
        private string CodeConfirmText;

        public string _CodeConfirmText
        {
            get { return CodeConfirmText; }
            set { CodeConfirmText = value; }
        }
        private string PhoneText;

        public string _PhoneText
        {
            get { return PhoneText; }
            set { PhoneText = value; }
        }
        private string QQText;

        public string _QQText
        {
            get { return QQText; }
            set { QQText = value; }
        }
        private string WechatText;

        public string _WechatText
        {
            get { return WechatText; }
            set { WechatText = value; }
        }
        private string CompanyText;

        public string _CompanyText
        {
            get { return CompanyText; }
            set { CompanyText = value; }
        }
        private string AddressText;

        public string _AddressText
        {
            get { return AddressText; }
            set { AddressText = value; }
        }
        private string CommentText;

        public string _CommentText
        {
            get { return CommentText; }
            set { CommentText = value; }
        }
        private string RegisterButton;

        public string _RegisterButton
        {
            get { return RegisterButton; }
            set { RegisterButton = value; }
        }
        private string ResetButton;

        public string _ResetButton
        {
            get { return ResetButton; }
            set { ResetButton = value; }
        }
        private string IconPath;

        public string _IconPath
        {
            get { return IconPath; }
            set { IconPath = value; }
        }
        private Dictionary<string, string> tips;

        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }
    }
}
