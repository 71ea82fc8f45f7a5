/*
 * Loads and stores the FlayoutActionText, AlertCaptionText and key-value Tips kept under
 * Function/UDS_KWPForm for the IO test form. The file is taken through DiagXMLDecrypt.XMLDecrypt
 * when that returns true, otherwise read directly with XDocument.Load. Parsing builds a new
 * XML_UDS_KWP_IOTestForm, while the set method overwrites matching elements with a caller's values
 * and saves back to the same path. Any exception turns into a -1 result, success into 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_IOTestForm
{
    public class Parse_XML_UDS_KWP_IOTestForm
    {
        /// <summary>
        /// 解析XML文件并存入内存
        /// </summary>
        /// <param name="path">路径</param>
        /// <param name="_UDS_KWPForm">对应退市窗口结构体</param>
        /// <returns>0：成功，-1：失败</returns>
        public static int parse_XML_UDS_KWP_IOTestForm(string path, out XML_UDS_KWP_IOTestForm _UDS_KWPForm)
        {
            // Assigned before the try, so an early failure still hands back this object, possibly
            // with only some properties set.
            _UDS_KWPForm = new XML_UDS_KWP_IOTestForm();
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
                    // Tip text is the element's value, keyed by its key attribute; a missing
                    // attribute or repeated key ends parsing with -1.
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
        public static int set_XML_UDS_KWP_IOTestForm(string path, XML_UDS_KWP_IOTestForm _UDS_KWPForms)
        {
            XML_UDS_KWP_IOTestForm _UDS_KWPForm = new XML_UDS_KWP_IOTestForm();
            try
            {
                XDocument xdocument = new XDocument();
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xdocument);
                if (!bok)
                {
                    xdocument = XDocument.Load(path);
                }
                // A missing Function, UDS_KWPForm or text element gives a null here or below, and
                // the resulting exception returns -1.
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
                    // Lookup is by the file's keys, so the caller's dictionary must cover all of
                    // them or the write stops with -1 before Save.
                    item.Value = _UDS_KWPForms.Tips[item.Attribute("key").Value];
                }
                // The document is saved to the same path, in the form it was read in.
                if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xdocument, ref xdocument))
                {
                    return -1;
                }
                // Overwrites the file at path only when all preceding steps completed without
                // exception.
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
