/*
 * Reads the user-management strings from Function/User in an XML file into an XML_EMASUser,
 * following the same steps as the release-form parser: decrypt or plain load, copy fixed named
 * elements, then collect keyed tips. It returns 0 on a full read and -1 on any exception, with the
 * out object created beforehand and left partly filled on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_UI_EMASUser
{
    public class Parse_XML_EMASUser
    {
        //XML解析
        public static int parse_XML_User(string path, out XML_EMASUser user)
        {
            // 分析此表对象
            user = new XML_EMASUser();
            try
            {
                //明文处理
                XDocument doc = new XDocument();
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref doc))
                {
                    doc = XDocument.Load(path);
                }
                // A missing Function, User or any named child below makes .Value throw, which
                // yields -1.
                XElement root = doc.Element("Function").Element("User");
                user.AlertCaptionText = root.Element("AlertCaptionText").Value;
                user.QueryButton = root.Element("QueryButton").Value;
                user.AddButton = root.Element("AddButton").Value;
                user.RefreshButton = root.Element("RefreshButton").Value;
                user.ChangeButton = root.Element("ChangeButton").Value;
                user.DeleteButton = root.Element("DeleteButton").Value;
                user.UseNameText = root.Element("UseNameText").Value;
                user.CodeText = root.Element("CodeText").Value;
                user.UseRoleText = root.Element("UseRoleText").Value;
                user.NoteText = root.Element("NoteText").Value;
                user.ChooseText = root.Element("ChooseText").Value;
                user.ChangeCodeBar = root.Element("ChangeCodeBar").Value;
                user.InitUserPasswordText = root.Element("InitUserPasswordText").Value;
                user.NewUserPasswordText = root.Element("NewUserPasswordText").Value;
                user.ConfirmUserPasswordText = root.Element("ConfirmUserPasswordText").Value;
                user.ConfirmChangeCodeButton = root.Element("ConfirmChangeCodeButton").Value;
                user.ConfirmCodeText = root.Element("ConfirmCodeText").Value;
                user.ConfirmAddUserButton = root.Element("ConfirmAddUserButton").Value;
                user.CancelAddButton = root.Element("CancelAddButton").Value;
                user.ResumeButton = root.Element("ResumeButton").Value;
                //XML解析提示
                IEnumerable<XElement> tips = from item in root.Elements("Tips").Elements() select item;
                // This is reached only after all twenty text elements are read; if one was
                // missing, this assignment is skipped and Tips keeps whatever the new XML_EMASUser
                // held.
                user.Tips = new Dictionary<string, string>();
                foreach (XElement item in tips)
                {
                    //元素属性KEY
                    user.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                }
            }
            catch (Exception ex)
            {
                return -1;
            }
            return 0;
        }
    }
}
