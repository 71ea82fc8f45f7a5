/*
 * Reads a UDS_KWPForm section out of an XML file into an XML_UDS_KWP_CalForm and writes such an
 * object back into the same section. Both methods first ask DiagXMLDecrypt.XMLDecrypt to fill the
 * document and fall back to XDocument.Load on the plain file when it reports false, then address
 * the Function/UDS_KWPForm element, fourteen named children and the keyed entries under Tips.
 * Results come back as 0 for success and -1 for any exception, which is caught and dropped, so
 * callers get no reason for a failure. The writer only changes entries that already exist in the
 * file.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;


using DiagEncrypt;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_CalForm
{
    public class Parse_XML_UDS_KWP_CalForm
    {
        /// <summary>
        /// 从指定的XML文件中，读取UDS_KWPForm的所有字段值
        /// </summary>
        /// <param name="path">XML文件的绝对路径</param>
        /// <param name="_UDS_KWPForm">从XML文件中读取后，保存到_UDS_KWPForm</param>
        public static int parse_XML_UDS_KWP_CalForm(string path, out XML_UDS_KWP_CalForm _UDS_KWPForm)
        {
            // Created before the try so the out parameter is assigned on every path; on failure
            // the caller still receives this object, with the properties read before the fault
            // filled and the rest null.
            _UDS_KWPForm = new XML_UDS_KWP_CalForm();
            try
            {
                XDocument myDoc = new XDocument();
                // A false result means the file was not read through decryption, so it is parsed
                // as plain XML; if that also fails, Load throws and the method returns -1.
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref myDoc))
                {
                    myDoc = XDocument.Load(path);
                }
                // Element returns null for a missing name, so a missing Function, UDS_KWPForm or
                // any child below makes the following .Value throw NullReferenceException, which
                // ends in -1.
                XElement root = myDoc.Element("Function").Element("UDS_KWPForm");
                _UDS_KWPForm.DefaultSelect = root.Element("DefaultSelect").Value;
                _UDS_KWPForm.PositiveSelect = root.Element("PositiveSelect").Value;
                _UDS_KWPForm.NegativeSelect = root.Element("NegativeSelect").Value;
                _UDS_KWPForm.NoParameterOperate = root.Element("NoParameterOperate").Value;
                _UDS_KWPForm.FlayoutActionText = root.Element("FlayoutActionText").Value;
                _UDS_KWPForm.AlertCaptionText = root.Element("AlertCaptionText").Value;
                _UDS_KWPForm.DownloadButton = root.Element("DownloadButton").Value;
                _UDS_KWPForm.DireFlashButton = root.Element("DireFlashButton").Value;
                _UDS_KWPForm.CreatINIButton = root.Element("CreatINIButton").Value;
                _UDS_KWPForm.FlashINIButton = root.Element("FlashINIButton").Value;
                _UDS_KWPForm.BrowseUIButton = root.Element("BrowseUIButton").Value;
                _UDS_KWPForm.INIDirecButton = root.Element("INIDirecButton").Value;
                _UDS_KWPForm.ResetDefaultButton = root.Element("ResetDefaultButton").Value;
                _UDS_KWPForm.ReadButton = root.Element("ReadButton").Value;
                // Collects the children of every Tips element under the section; their element
                // names are not checked, only the key attribute. With no Tips element the table
                // stays empty and the parse still returns 0.
                var note = from item in root.Elements("Tips").Elements() select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (XElement item in note)
                {
                    // A child without a key attribute throws, and a repeated key makes Add throw
                    // ArgumentException; either way the method returns -1.
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value, item.Value);
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// 将_UDS_KWPForms中的字段值写入指定的XML文件
        /// </summary>
        /// <param name="path">XML文件的绝对路径</param>
        /// <param name="_UDS_KWPForms">要写入XML文件的字段值</param>
        public static int set_XML_UDS_KWP_CalForm(string path, XML_UDS_KWP_CalForm _UDS_KWPForms)
        {
            XML_UDS_KWP_CalForm _UDS_KWPForm = new XML_UDS_KWP_CalForm();
            try
            {
                XDocument myDoc = new XDocument();
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref myDoc);
                if (!bok)
                {
                    myDoc = XDocument.Load(path);
                }
                XElement root = myDoc.Element("Function").Element("UDS_KWPForm");
                _UDS_KWPForm.DefaultSelect = root.Element("DefaultSelect").Value;
                // Setting XElement.Value to null throws ArgumentNullException, so every string
                // property of the passed object must be non-null or the write returns -1.
                root.Element("DefaultSelect").Value = _UDS_KWPForms.DefaultSelect;
                _UDS_KWPForm.PositiveSelect = root.Element("PositiveSelect").Value;
                root.Element("PositiveSelect").Value = _UDS_KWPForms.PositiveSelect;
                _UDS_KWPForm.NegativeSelect = root.Element("NegativeSelect").Value;
                root.Element("NegativeSelect").Value = _UDS_KWPForms.NegativeSelect;
                _UDS_KWPForm.NoParameterOperate = root.Element("NoParameterOperate").Value;
                root.Element("NoParameterOperate").Value = _UDS_KWPForms.NoParameterOperate;
                _UDS_KWPForm.FlayoutActionText = root.Element("FlayoutActionText").Value;
                root.Element("FlayoutActionText").Value = _UDS_KWPForms.FlayoutActionText;
                _UDS_KWPForm.AlertCaptionText = root.Element("AlertCaptionText").Value;
                root.Element("AlertCaptionText").Value = _UDS_KWPForms.AlertCaptionText;
                _UDS_KWPForm.DownloadButton = root.Element("DownloadButton").Value;
                root.Element("DownloadButton").Value = _UDS_KWPForms.DownloadButton;
                _UDS_KWPForm.DireFlashButton = root.Element("DireFlashButton").Value;
                root.Element("DireFlashButton").Value = _UDS_KWPForms.DireFlashButton;
                _UDS_KWPForm.CreatINIButton = root.Element("CreatINIButton").Value;
                root.Element("CreatINIButton").Value = _UDS_KWPForms.CreatINIButton;
                _UDS_KWPForm.FlashINIButton = root.Element("FlashINIButton").Value;
                root.Element("FlashINIButton").Value = _UDS_KWPForms.FlashINIButton;
                _UDS_KWPForm.BrowseUIButton = root.Element("BrowseUIButton").Value;
                root.Element("BrowseUIButton").Value = _UDS_KWPForms.BrowseUIButton;
                _UDS_KWPForm.INIDirecButton = root.Element("INIDirecButton").Value;
                root.Element("INIDirecButton").Value = _UDS_KWPForms.INIDirecButton;
                _UDS_KWPForm.ResetDefaultButton = root.Element("ResetDefaultButton").Value;
                root.Element("ResetDefaultButton").Value = _UDS_KWPForms.ResetDefaultButton;
                _UDS_KWPForm.ReadButton = root.Element("ReadButton").Value;
                root.Element("ReadButton").Value = _UDS_KWPForms.ReadButton;
                var note = from item in root.Elements("Tips").Elements() select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (XElement item in note)
                {
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value, item.Value);
                    // Values are looked up by each file entry's key, so the passed Tips must hold
                    // every key present in the file or the indexer throws KeyNotFoundException.
                    // Keys found only in the passed dictionary are ignored: a file holding {a:"x"}
                    // saved with {a:"y", b:"z"} ends as {a:"y"}, and b is not added.
                    item.Value = _UDS_KWPForms.Tips[item.Attribute("key").Value];
                }
                // Nothing reaches disk before this call, so any earlier failure leaves the file
                // unchanged. A file that was read through decryption is encrypted again first.
                if (bok && !DiagXMLDecrypt.XMLEncrypt(myDoc, ref myDoc))
                {
                    return -1;
                }
                // Overwrites the file at path in place.
                myDoc.Save(path);
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
