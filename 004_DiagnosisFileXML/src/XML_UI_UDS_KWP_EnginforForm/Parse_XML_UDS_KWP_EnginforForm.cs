/*
 * Reads and writes the texts of the general UDS/KWP information form, stored under
 * Function/UDS_KWPForm in an XML file that may be encrypted. Both methods try
 * DiagXMLDecrypt.XMLDecrypt first and load the file as plain XML when it returns false. Parsing
 * copies the element texts into a new XML_UDS_KWP_EnginforForm. Setting overwrites the same
 * elements with the given object's values and saves the document, re-encrypting it only when it
 * was decrypted. Both methods return 0 on success and -1 on any escaped exception.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_EnginforForm
{
    /// <summary>
    /// UDS、KWP通用界面
    /// </summary>
    public class Parse_XML_UDS_KWP_EnginforForm
    {
        /// <summary>
        /// 解析XML，获取设备信息
        /// </summary>
        /// <param name="path">XML文件路径</param>
        /// <param name="_UDS_KWPForm">UDS、KWP通用界面</param>
        /// <returns>success 0 fail -1</returns>
        public static int parse_XML_UDS_KWP_EnginforForm(string path, out XML_UDS_KWP_EnginforForm _UDS_KWPForm)
        {
            // The object is created before the try, so a failed parse still hands back a partly
            // filled object.
            _UDS_KWPForm = new XML_UDS_KWP_EnginforForm();
            try
            {
                XDocument xdoc = new XDocument();
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
                {
                    xdoc = XDocument.Load(path);
                }
                XElement element = xdoc.Element("Function").Element("UDS_KWPForm");

                // FlayoutActionText, AlertCaptionText, ReadButton and both column texts are
                // required; an absent one throws on Value and the method returns -1.
                _UDS_KWPForm.FlayoutActionText = element.Element("FlayoutActionText").Value;

                _UDS_KWPForm.AlertCaptionText = element.Element("AlertCaptionText").Value;

                _UDS_KWPForm.ReadButton = element.Element("ReadButton").Value;

                // SpeedCheck is optional. When it is absent, the empty catch leaves the property
                // null rather than an empty string.
                try
                {
                    _UDS_KWPForm.SpeedCheck = element.Element("SpeedCheck").Value;
                }
                catch
                {
                }

                _UDS_KWPForm.DataTableColumn1 = element.Element("DataTableColumn1").Value;
                _UDS_KWPForm.DataTableColumn2 = element.Element("DataTableColumn2").Value;

                var elements = from item in element.Elements("Tips").Elements()
                               select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in elements)
                {
                    // The same Tips rules apply as in the fault-code form: every child needs a key
                    // attribute, and a duplicate key fails the whole parse.
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                }
            }
            catch (Exception except)
            {
                Debug.WriteLine(except.Message);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 写XML，更新设备信息界面
        /// </summary>
        /// <param name="path">XML文件路径</param>
        /// <returns>success 0 fail -1</returns>
        public static int set_XML_UDS_KWP_EnginforForm(string path, XML_UDS_KWP_EnginforForm _UDS_KWPForms)
        {
            XML_UDS_KWP_EnginforForm _UDS_KWPForm = new XML_UDS_KWP_EnginforForm();
            try
            {
                XDocument xdoc = new XDocument();
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref xdoc);
                if (!bok)
                {
                    xdoc = XDocument.Load(path);
                }
                XElement element = xdoc.Element("Function").Element("UDS_KWPForm");

                _UDS_KWPForm.FlayoutActionText = element.Element("FlayoutActionText").Value;
                element.Element("FlayoutActionText").Value = _UDS_KWPForms.FlayoutActionText;

                _UDS_KWPForm.AlertCaptionText = element.Element("AlertCaptionText").Value;
                element.Element("AlertCaptionText").Value = _UDS_KWPForms.AlertCaptionText;

                _UDS_KWPForm.ReadButton = element.Element("ReadButton").Value;
                element.Element("ReadButton").Value = _UDS_KWPForms.ReadButton;
                try
                {
                    // The old value is read first, so a missing SpeedCheck throws before any write
                    // and is skipped. A null SpeedCheck in the given object is also swallowed
                    // here, leaving the element unchanged.
                    _UDS_KWPForm.SpeedCheck = element.Element("SpeedCheck").Value;
                    element.Element("SpeedCheck").Value = _UDS_KWPForms.SpeedCheck;
                }
                catch
                {
                }

                _UDS_KWPForm.DataTableColumn1 = element.Element("DataTableColumn1").Value;
                element.Element("DataTableColumn1").Value = _UDS_KWPForms.DataTableColumn1;
                _UDS_KWPForm.DataTableColumn2 = element.Element("DataTableColumn2").Value;
                element.Element("DataTableColumn2").Value = _UDS_KWPForms.DataTableColumn2;

                var elements = from item in element.Elements("Tips").Elements()
                               select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in elements)
                {
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                    // Each tip key in the file must exist in _UDS_KWPForms.Tips; otherwise
                    // KeyNotFoundException ends the method with -1 before Save.
                    item.Value = _UDS_KWPForms.Tips[item.Attribute("key").Value.ToString()];
                }

                // A document read from an encrypted file is encrypted again before it is saved.
                if (bok && !DiagXMLDecrypt.XMLEncrypt(xdoc, ref xdoc))
                {
                    // A failed re-encryption returns before Save, so the file on disk is left
                    // untouched.
                    return -1;
                }
                xdoc.Save(path);
            }
            catch (Exception except)
            {
                Debug.WriteLine(except.Message);
                return -1;
            }
            return 0;
        }
    }
}
