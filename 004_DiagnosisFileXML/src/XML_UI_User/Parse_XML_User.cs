/*
 * Reads the user-management form texts, button captions, image path strings and bar texts from
 * Function/User in an XML file that may be encrypted, and writes an edited set back. Both methods
 * try DiagXMLDecrypt.XMLDecrypt first and fall back to XDocument.Load when it returns false.
 * Reading copies each named child element's text into an XML_User and collects the keyed Tips
 * children into a dictionary. Writing walks the same element list, replacing each text with the
 * matching property of the argument. When the file was decrypted on the way in, the tree is
 * encrypted again before saving. Both return 0 for success and -1 for any exception, which is
 * swallowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_UI_User
{
    public class Parse_XML_User
    {
        /// <summary>
        /// On failure the out object is still returned, filled only up to the element that threw,
        /// and its Tips may be null, so callers must test for 0 first.
        /// </summary>
        public static int parse_XML_User(string path, out XML_User user)
        {
            int result = 0;
            user = new XML_User();
            try
            {
                XDocument document = new XDocument();
                // A false return covers any case the decryptor does not handle; the plain Load
                // that follows throws on content that is not XML, which also ends as -1.
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref document))
                {
                    document = XDocument.Load(path);
                }
                // A missing Function or User element makes this null, and the first Element call
                // on it below throws, giving -1.
                XElement root = document.Element("Function").Element("User");
                user.UserText = root.Element("UserText").Value;
                // Exist is kept as the raw element text; nothing here converts it to a flag.
                user.Exist = root.Element("Exist").Value;
                user.AuthorityManagerText = root.Element("AuthorityManagerText").Value;
                user.AuthorityGeneralUserText = root.Element("AuthorityGeneralUserText").Value;
                user.UserManageText = root.Element("UserManageText").Value;
                user.OperateAreaText = root.Element("OperateAreaText").Value;
                user.InitUserPasswordText = root.Element("InitUserPasswordText").Value;
                user.NewUserPasswordText = root.Element("NewUserPasswordText").Value;
                user.ConfirmUserPasswordText = root.Element("ConfirmUserPasswordText").Value;
                user.UseNameText = root.Element("UseNameText").Value;
                user.CodeText = root.Element("CodeText").Value;
                user.ConfirmCodeText = root.Element("ConfirmCodeText").Value;
                user.ConfirmManagerText = root.Element("ConfirmManagerText").Value;
                user.NewCurrentLoginUseNameText = root.Element("NewCurrentLoginUseNameText").Value;
                user.NewCurrentLoginCodeText = root.Element("NewCurrentLoginCodeText").Value;
                user.CurrentLoginUseNameText= root.Element("CurrentLoginUseNameText").Value;
                user.CurrentLoginUseLevelText = root.Element("CurrentLoginUseLevelText").Value;
                user.ConfirmChangeCodeButton = root.Element("ConfirmChangeCodeButton").Value;
                user.CancelPasswordButton = root.Element("CancelPasswordButton").Value;
                user.ConfirmAddUserButton = root.Element("ConfirmAddUserButton").Value;
                user.CancelAddButton = root.Element("CancelAddButton").Value;
                user.DeleteUserButton = root.Element("DeleteUserButton").Value;
                user.ConfirmChangeCurrentLoginButton = root.Element("ConfirmChangeCurrentLoginButton").Value;
                user.CancelChangeCurrentLoginButton = root.Element("CancelChangeCurrentLoginButton").Value;
                user.ChangeCurrentLoginButton= root.Element("ChangeCurrentLoginButton").Value;
                // The image path elements are copied as plain strings; nothing checks that they
                // name existing files.
                user.AddUserImagePath = root.Element("AddUserImagePath").Value;
                user.DeleteUserImagePath = root.Element("DeleteUserImagePath").Value;
                user.ChangePasswordImagePath = root.Element("ChangePasswordImagePath").Value;
                user.ChangeUserImagePath = root.Element("ChangeUserImagePath").Value;
                user.AddUserBar = root.Element("AddUserBar").Value;
                user.ChangeCodeBar = root.Element("ChangeCodeBar").Value;
                user.ChangeCurrentLoginUserBar = root.Element("ChangeCurrentLoginUserBar").Value;
                user.DeleteUserBar = root.Element("DeleteUserBar").Value;
                // Children of all Tips elements are gathered; if there are none the dictionary is
                // empty rather than null.
                IEnumerable<XElement> list = from item in root.Elements("Tips").Elements() select item;
                user.Tips = new Dictionary<string, string>();
                foreach (var item in list)
                {
                    // A child lacking a key attribute throws a NullReferenceException, and a
                    // repeated key makes Dictionary.Add throw. Either way the parse returns -1.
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
        /// Every element written below must already exist under Function/User, because only
        /// existing text is replaced. The argument must have a non-null value for each property and
        /// a Tips entry for each key in the file. The XElement.Value setter rejects null, and the
        /// Tips lookup throws on a missing key.
        /// </summary>
        public static int set_XML_User(string path, XML_User users)
        {
            XML_User user = new XML_User();
            int result = 0;
            try
            {
                XDocument document = new XDocument();
                // The decryption outcome is kept because it decides later whether the tree is
                // re-encrypted before saving.
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref document);
                if (!bok)
                {
                    document = XDocument.Load(path);
                }
                XElement root = document.Element("Function").Element("User");
                user.UserText = root.Element("UserText").Value;
                // Each pair reads the old text and then overwrites it. Edits happen only on the
                // in-memory tree, so an exception partway leaves earlier elements changed in
                // memory but the file on disk untouched.
                root.Element("UserText").Value = users.UserText;
                user.Exist = root.Element("Exist").Value;
                root.Element("Exist").Value = users.Exist;
                user.AuthorityManagerText = root.Element("AuthorityManagerText").Value;
                root.Element("AuthorityManagerText").Value = users.AuthorityManagerText;
                user.AuthorityGeneralUserText = root.Element("AuthorityGeneralUserText").Value;
                root.Element("AuthorityGeneralUserText").Value = users.AuthorityGeneralUserText;
                user.UserManageText = root.Element("UserManageText").Value;
                root.Element("UserManageText").Value = users.UserManageText;
                user.OperateAreaText = root.Element("OperateAreaText").Value;
                root.Element("OperateAreaText").Value = users.OperateAreaText;
                user.InitUserPasswordText = root.Element("InitUserPasswordText").Value;
                root.Element("InitUserPasswordText").Value = users.InitUserPasswordText;
                user.NewUserPasswordText = root.Element("NewUserPasswordText").Value;
                root.Element("NewUserPasswordText").Value = users.NewUserPasswordText;
                user.ConfirmUserPasswordText = root.Element("ConfirmUserPasswordText").Value;
                root.Element("ConfirmUserPasswordText").Value = users.ConfirmUserPasswordText;
                user.UseNameText = root.Element("UseNameText").Value;
                root.Element("UseNameText").Value = users.UseNameText;
                user.CodeText = root.Element("CodeText").Value;
                root.Element("CodeText").Value = users.CodeText;
                user.ConfirmCodeText = root.Element("ConfirmCodeText").Value;
                root.Element("ConfirmCodeText").Value = users.ConfirmCodeText;
                user.ConfirmManagerText = root.Element("ConfirmManagerText").Value;
                root.Element("ConfirmManagerText").Value = users.ConfirmManagerText;
                user.NewCurrentLoginUseNameText = root.Element("NewCurrentLoginUseNameText").Value;
                root.Element("NewCurrentLoginUseNameText").Value = users.NewCurrentLoginUseNameText;
                user.NewCurrentLoginCodeText = root.Element("NewCurrentLoginCodeText").Value;
                root.Element("NewCurrentLoginCodeText").Value = users.NewCurrentLoginCodeText;
                user.CurrentLoginUseNameText = root.Element("CurrentLoginUseNameText").Value;
                root.Element("CurrentLoginUseNameText").Value = users.CurrentLoginUseNameText;
                user.CurrentLoginUseLevelText = root.Element("CurrentLoginUseLevelText").Value;
                root.Element("CurrentLoginUseLevelText").Value = users.CurrentLoginUseLevelText;
                user.ConfirmChangeCodeButton = root.Element("ConfirmChangeCodeButton").Value;
                root.Element("ConfirmChangeCodeButton").Value = users.ConfirmChangeCodeButton;
                user.CancelPasswordButton = root.Element("CancelPasswordButton").Value;
                root.Element("CancelPasswordButton").Value = users.CancelPasswordButton;
                user.ConfirmAddUserButton = root.Element("ConfirmAddUserButton").Value;
                root.Element("ConfirmAddUserButton").Value = users.ConfirmAddUserButton;
                user.CancelAddButton = root.Element("CancelAddButton").Value;
                root.Element("CancelAddButton").Value = users.CancelAddButton;
                user.DeleteUserButton = root.Element("DeleteUserButton").Value;
                root.Element("DeleteUserButton").Value = users.DeleteUserButton;
                user.ConfirmChangeCurrentLoginButton = root.Element("ConfirmChangeCurrentLoginButton").Value;
                root.Element("ConfirmChangeCurrentLoginButton").Value = users.ConfirmChangeCurrentLoginButton;
                user.CancelChangeCurrentLoginButton = root.Element("CancelChangeCurrentLoginButton").Value;
                root.Element("CancelChangeCurrentLoginButton").Value = users.CancelChangeCurrentLoginButton;
                user.ChangeCurrentLoginButton = root.Element("ChangeCurrentLoginButton").Value;
                root.Element("ChangeCurrentLoginButton").Value = users.ChangeCurrentLoginButton;
                user.AddUserImagePath = root.Element("AddUserImagePath").Value;
                root.Element("AddUserImagePath").Value = users.AddUserImagePath;
                user.DeleteUserImagePath = root.Element("DeleteUserImagePath").Value;
                root.Element("DeleteUserImagePath").Value = users.DeleteUserImagePath;
                user.ChangePasswordImagePath = root.Element("ChangePasswordImagePath").Value;
                root.Element("ChangePasswordImagePath").Value = users.ChangePasswordImagePath;
                user.ChangeUserImagePath = root.Element("ChangeUserImagePath").Value;
                root.Element("ChangeUserImagePath").Value = users.ChangeUserImagePath;
                user.AddUserBar = root.Element("AddUserBar").Value;
                root.Element("AddUserBar").Value = users.AddUserBar;
                user.ChangeCodeBar = root.Element("ChangeCodeBar").Value;
                root.Element("ChangeCodeBar").Value = users.ChangeCodeBar;
                user.ChangeCurrentLoginUserBar = root.Element("ChangeCurrentLoginUserBar").Value;
                root.Element("ChangeCurrentLoginUserBar").Value = users.ChangeCurrentLoginUserBar;
                user.DeleteUserBar = root.Element("DeleteUserBar").Value;
                root.Element("DeleteUserBar").Value = users.DeleteUserBar;
                IEnumerable<XElement> list = from item in root.Elements("Tips").Elements() select item;
                user.Tips = new Dictionary<string, string>();
                foreach (var item in list)
                {
                    user.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                    // Only keys already in the file are updated. With <Tip key="ok">A</Tip> and
                    // users.Tips {"ok":"B","extra":"C"}, the element becomes B and "extra" is
                    // never written.
                    item.Value = users.Tips[item.Attribute("key").Value.ToString()];
                }
                // When re-encryption fails, the method returns -1 directly and skips the save, so
                // the file keeps its previous content.
                if (bok && !DiagXMLDecrypt.XMLEncrypt(document, ref document))
                {
                    return -1;
                }
                // Overwrites the file at path with the updated tree, in encrypted form when it was
                // read through decryption.
                document.Save(path);
            }
            catch (Exception )
            {
                result = -1;
            }
            return result;
        }
    }
}
