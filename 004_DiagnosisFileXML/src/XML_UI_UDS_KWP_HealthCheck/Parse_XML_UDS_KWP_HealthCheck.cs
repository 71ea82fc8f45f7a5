/*
 * Reads and writes the FlayoutActionText, AlertCaptionText and Tips entries under
 * Function/UDS_KWPForm in one XML file. Both methods first call DiagXMLDecrypt.XMLDecrypt and load
 * the path as plain XML only when it returns false. The parse method fills a new
 * XML_UDS_KWP_HealthCheck from the file, and the set method writes a given object's values into
 * the elements already there and saves to the same path. Each returns 0 on success and -1 on any
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_HealthCheck
{
    public class Parse_XML_UDS_KWP_HealthCheck
    {
        /// <summary>
        /// 解析XML文件并存入内存
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="_UDS_KWPForm">对应退市窗口结构体</param>
        /// <returns>0：成功，-1：失败</returns>
        public static int parse_XML_UDS_KWP_HealthCheck(string path, out XML_UDS_KWP_HealthCheck _UDS_KWPForm)
        {
            // Created before the try, so on -1 the caller can receive a partly filled object, for
            // example with both texts set but Tips still null.
            _UDS_KWPForm = new XML_UDS_KWP_HealthCheck();
            try
            {
                XDocument xdocument = new XDocument();
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xdocument))
                {
                    xdocument = XDocument.Load(path);
                }
                var moduleNode = xdocument.Element("Function").Element("UDS_KWPForm");

                _UDS_KWPForm.FlayoutActionText = moduleNode.Element("FlayoutActionText").Value;
                _UDS_KWPForm.AlertCaptionText = moduleNode.Element("AlertCaptionText").Value;
                
                var moduleNodeTip = from item in moduleNode.Elements("Tips").Elements()
                                select item;

                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in moduleNodeTip)
                {
                    // Every Tips child needs a key attribute; a repeated key makes Add throw, and
                    // the method returns -1.
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value, item.Value);
                }


            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 根据结构体信息生成XML文件
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="_UDS_KWPForms">对应退市窗口结构体</param>
        /// <returns>0：成功，-1：失败</returns>
        public static int set_XML_UDS_KWP_HealthCheck(string path, XML_UDS_KWP_HealthCheck _UDS_KWPForms)
        {
            XML_UDS_KWP_HealthCheck _UDS_KWPForm = new XML_UDS_KWP_HealthCheck();
            try
            {
                XDocument xdocument = new XDocument();
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xdocument);
                if (!bok)
                {
                    xdocument = XDocument.Load(path);
                }
                // Existing elements are only overwritten, never added, so the file must already
                // hold both texts and every tip.
                var moduleNode = xdocument.Element("Function").Element("UDS_KWPForm");

                _UDS_KWPForm.FlayoutActionText = moduleNode.Element("FlayoutActionText").Value;
                moduleNode.Element("FlayoutActionText").Value = _UDS_KWPForms.FlayoutActionText;
                _UDS_KWPForm.AlertCaptionText = moduleNode.Element("AlertCaptionText").Value;
                moduleNode.Element("AlertCaptionText").Value = _UDS_KWPForms.AlertCaptionText;
                
                var moduleNodeTip = from item in moduleNode.Elements("Tips").Elements()
                                select item;

                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in moduleNodeTip)
                {
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value, item.Value);
                    // The passed Tips must contain each key found in the file; a missing one
                    // throws KeyNotFoundException before Save, so this method writes nothing.
                    // Extra keys with no matching element are ignored.
                    item.Value = _UDS_KWPForms.Tips[item.Attribute("key").Value];
                }
                // The document is saved to the same path, encrypted again when it was read
                // through decryption.
                if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xdocument, ref xdocument))
                {
                    return -1;
                }
                // Reached only after every value is written and any re-encryption has succeeded.
                xdocument.Save(path);
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
    }
}
