/*
 * Reads and writes a home-screen configuration XML file that may be stored encrypted. Both methods
 * first try DiagXMLDecrypt.XMLDecrypt and load the file as plain XML only when that returns false.
 * The writer remembers which form the file was in and saves it in that same form. Both methods
 * return 0 on success and -1 on any exception, so callers must check the return code rather than
 * catch exceptions.
 */
using DiagEncrypt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.DiagHome
{

    public class Parse_XML_DiagHome
    {
        // 将通讯适配器列表数据保存在静态变量
        private static Dictionary<string, string> Adapters = new Dictionary<string, string>();
        /// <summary>
        /// Stores the caller's dictionary instance itself rather than a copy, so later changes the
        /// caller makes to it are seen here; always returns 0.
        /// </summary>
        public static int SetAdapterList(Dictionary<string, string> dir)
        {
            Adapters = dir;

            return 0;
        }

        /// <summary>
        /// configForm is created before the try, so the caller gets a non-null object even when -1
        /// is returned, possibly only partly filled.
        /// </summary>
        public static int parse_XML_ConfigForm(string path, out XML_DiagHome configForm)
        {
            configForm = new XML_DiagHome();

            try
            {
                var XmlData = new XDocument();

                bool decrypted = DiagXMLDecrypt.XMLDecrypt(path, ref XmlData);
                if (!decrypted)
                {
                    XmlData = XDocument.Load(path);
                }

                // A missing Function, SystemConfiguration or button element makes a later access
                // throw NullReferenceException, which the catch turns into -1.
                var ConfigText = XmlData.Element("Function").Element("SystemConfiguration");

                configForm.DiaghomeConfigButton = ConfigText.Element("DiaghomeConfigButton").Value;
                configForm.DiagCenterButton = ConfigText.Element("DiagCenterButton").Value;
                configForm.DiagWechat = ConfigText.Element("DiagWechat").Value;

                // Each child of every Tips element becomes one entry keyed by its key attribute. A
                // duplicate key or a missing attribute throws, returning -1 with the entries added
                // so far left in Tips.
                var tips = from item in ConfigText.Elements("Tips").Elements()
                           select item;

                configForm.Tips = new Dictionary<string, string>();

                foreach (var item in tips)
                {
                    configForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Replaces the text of SystemConfiguration/AdapterTypeRemindText with the given text and
        /// writes the file back in place.
        /// </summary>
        public static int Write_XML_ConfigForm_SelectedAdapter(string path,string text)
        {
            try
            {
                XDocument XmlData = new XDocument();

                bool decrypted = DiagXMLDecrypt.XMLDecrypt(path, ref XmlData);
                if (!decrypted)
                {
                    XmlData = XDocument.Load(path);
                }

                var ConfigText = XmlData.Element("Function").Element("SystemConfiguration");
                ConfigText.Element("AdapterTypeRemindText").SetValue(text);

                // An encrypted file is encrypted again before saving. If encryption fails, -1 is
                // returned before Save, so the file on disk is left unchanged.
                XDocument XmlData2 = new XDocument();
                if (decrypted)
                {
                    if (!DiagXMLDecrypt.XMLEncrypt(XmlData, ref XmlData2))
                    {
                        return -1;
                    }
                    XmlData2.Save(path);
                }
                else
                {
                    XmlData.Save(path);
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
    }
}
