/*
 * Reads and rewrites the Function/User section of the password-recovery screen's XML
 * configuration. Both methods first call DiagEncrypt.DiagXMLDecrypt.XMLDecrypt and, when it
 * returns false, load the file as plain XML. They then address a fixed set of child elements under
 * Function/User. The parse method copies each element's text and every Tips entry into a new
 * XML_UserPasswordRecovery. The set method overwrites those same elements from the caller's object
 * and saves to the same path, encrypting first only if the file was read through decryption. Both
 * return 0 on success and -1 on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_PasswordRecovery
{
    /// <summary>
    /// 解析与设置用户密码恢复界面配置文件的类
    /// </summary>
    public class Parse_XML_UserPasswordRecovery
    { /// <summary>
      /// 解析用户密码恢复界面配置文件的方法
      /// </summary>
      /// <param name="path">XML文件的路径</param>
      /// <returns></returns>

        public static int parse_XML_UserPasswordRecovery(string path, out XML_UserPasswordRecovery user)
        {
            // Assigned before the try so the out parameter is set even when -1 is returned; on
            // failure it holds whatever values were read before the exception.
            user = new XML_UserPasswordRecovery();
            try
            {
                XDocument xmlfile = new XDocument();
                // A false return means the file is treated as plain XML; if that load also fails,
                // the exception is caught and -1 is returned.
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xmlfile))
                {
                    xmlfile = XDocument.Load(path);
                }
                // A missing Function, User or any named child element yields a null reference,
                // which the catch turns into -1.
                XElement xml = xmlfile.Element("Function").Element("User");
                user._UserPasswordRecoveryText = xml.Element("UserPasswordRecoveryText").Value;
                user._EMASUserText = xml.Element("EMASUserText").Value;
                user._EMASCodeText = xml.Element("EMASCodeText").Value;
                user._UserText = xml.Element("UserText").Value;
                user._CodeText = xml.Element("CodeText").Value;
                user._CodeConfirmText = xml.Element("CodeConfirmText").Value;
                user._PhoneText = xml.Element("PhoneText").Value;
                user._QQText = xml.Element("QQText").Value;
                user._WechatText = xml.Element("WechatText").Value;
                user._InforCheckButton = xml.Element("InforCheckButton").Value;
                user._ResetButton = xml.Element("ResetButton").Value;
                user._IconPath = xml.Element("IconPath").Value;
                var tip = from item in xml.Elements("Tips").Elements()
                          select item;
                user.Tips = new Dictionary<string, string>();
                foreach (var item in tip)
                {
                    // Add throws on a repeated key. For example, two Tips children both with
                    // key="a" make the whole parse return -1, as does a child with no key
                    // attribute.
                    user.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// 设置用户密码恢复界面配置文件的方法
        /// </summary>
        /// <param name="path">XML文件的路径</param>
        /// <param name="users">要写入的界面信息</param>
        public static int set_XML_UserPasswordRecovery(string path, XML_UserPasswordRecovery users)
        {
            XML_UserPasswordRecovery user = new XML_UserPasswordRecovery();
            try
            {
                XDocument xmlfile = new XDocument();
                // Loaded the same way as in the parse, and saved below in the form it was read in.
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xmlfile);
                if (!bok)
                {
                    xmlfile = XDocument.Load(path);
                }
                // Uses the same element path as the parse, so the file must contain every element
                // the parse reads.
                XElement xml = xmlfile.Element("Function").Element("User");
                user._UserPasswordRecoveryText = xml.Element("UserPasswordRecoveryText").Value;
                // The XElement.Value setter throws on null, so every string field of users must be
                // non-null. Otherwise the method returns -1 before Save, and the file on disk is
                // left unchanged.
                xml.Element("UserPasswordRecoveryText").Value = users._UserPasswordRecoveryText;
                user._EMASUserText = xml.Element("EMASUserText").Value;
                xml.Element("EMASUserText").Value = users._EMASUserText;
                user._EMASCodeText = xml.Element("EMASCodeText").Value;
                xml.Element("EMASCodeText").Value = users._EMASCodeText;
                user._UserText = xml.Element("UserText").Value;
                xml.Element("UserText").Value = users._UserText;
                user._CodeText = xml.Element("CodeText").Value;
                xml.Element("CodeText").Value = users._CodeText;
                user._CodeConfirmText = xml.Element("CodeConfirmText").Value;
                xml.Element("CodeConfirmText").Value = users._CodeConfirmText;
                user._PhoneText = xml.Element("PhoneText").Value;
                xml.Element("PhoneText").Value = users._PhoneText;
                user._QQText = xml.Element("QQText").Value;
                xml.Element("QQText").Value = users._QQText;
                user._WechatText = xml.Element("WechatText").Value;
                xml.Element("WechatText").Value = users._WechatText;
                user._InforCheckButton = xml.Element("InforCheckButton").Value;
                xml.Element("InforCheckButton").Value = users._InforCheckButton;
                user._ResetButton = xml.Element("ResetButton").Value;
                xml.Element("ResetButton").Value = users._ResetButton;
                user._IconPath = xml.Element("IconPath").Value;
                xml.Element("IconPath").Value = users._IconPath;
                var tip = from item in xml.Elements("Tips").Elements()
                          select item;
                user.Tips = new Dictionary<string, string>();
                foreach (var item in tip)
                {
                    user.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                    // Every tip key in the file must exist in users.Tips, or the indexer throws
                    // and -1 is returned with nothing saved. Keys present only in users.Tips are
                    // ignored.
                    item.Value = users.Tips[item.Attribute("key").Value.ToString()];
                }
                // When XMLEncrypt returns false, -1 is returned before Save, so the file keeps its
                // previous contents.
                if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xmlfile, ref xmlfile))
                {
                    return -1;
                }
                // Overwrites the file at path; when bok is false, the document is written as plain
                // XML.
                xmlfile.Save(path);
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
    }
}
