/*
 * Reads and rewrites the UDS_KWPForm section of the remote-flash INI screen's XML configuration,
 * and separately reads a flash data file's version header. All three methods try
 * DiagEncrypt.DiagXMLDecrypt.XMLDecrypt first and fall back to loading plain XML when it returns
 * false. The set method overwrites the same elements that the parse reads from the caller's
 * object. It saves to the same path, re-encrypting only if decryption succeeded on read. Each
 * method returns 0 on success and -1 on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_RemoteFlashINI
{
    /// <summary>
    /// 解析与设置远程刷写INI界面配置文件的类
    /// </summary>
    public class Parse_XML_RemoteFlashINI
    {

        /// <summary>
        /// 解析远程刷写INI界面配置文件的方法
        /// </summary>
        /// <param name="path">XML文件的路径</param>
        /// <returns></returns>
        public static int parse_XML_UDS_KWP_RemoteFlashINI(string path, out XML_RemoteFlashINI _UDS_KWPForm)
        {
            // Assigned before the try so the out parameter is set even when -1 is returned.
            _UDS_KWPForm = new XML_RemoteFlashINI();

            try
            {
                XDocument xmlfile = new XDocument();
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xmlfile))
                {
                    xmlfile = XDocument.Load(path);
                }
                // A missing Function or UDS_KWPForm element, or any named child, causes a null
                // reference that becomes -1.
                XElement xml = xmlfile.Element("Function").Element("UDS_KWPForm");

                // The property takes its value from the AlertCaptionText element, not from an
                // element named after the property.
                _UDS_KWPForm.FlayoutActionText = xml.Element("AlertCaptionText").Value;
                _UDS_KWPForm.EngineNumber = xml.Element("EngineNumber").Value;
                _UDS_KWPForm.GetINI = xml.Element("GetINI").Value;
                _UDS_KWPForm.Flash = xml.Element("Flash").Value;
                _UDS_KWPForm.WriteDataHitMessageLabelControlText = xml.Element("WriteDataHitMessageLabelControlText").Value;
                var tip = from item in xml.Elements("Tips").Elements()
                          select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in tip)
                {
                    // A repeated key or a missing key attribute makes the parse return -1.
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value, item.Value);
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
        //设置
        public static int set_XML_UDS_KWP_RemoteFlashINI(string path, XML_RemoteFlashINI _UDS_KWPForms)
        {
            XML_RemoteFlashINI _UDS_KWPForm = new XML_RemoteFlashINI();
            try
            {
                XDocument xmlfile = new XDocument();
                // bok records whether decryption succeeded and later decides whether the document
                // is encrypted before saving.
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xmlfile);
                if (!bok)
                {
                    xmlfile = XDocument.Load(path);
                }
                XElement xml = xmlfile.Element("Function").Element("UDS_KWPForm");

                _UDS_KWPForm.FlayoutActionText = xml.Element("AlertCaptionText").Value;
                // The Value setter throws on null, so each string in _UDS_KWPForms must be
                // non-null. Otherwise -1 is returned before anything is saved.
                xml.Element("AlertCaptionText").Value = _UDS_KWPForms.FlayoutActionText;
                _UDS_KWPForm.EngineNumber = xml.Element("EngineNumber").Value;
                xml.Element("EngineNumber").Value = _UDS_KWPForms.EngineNumber;
                _UDS_KWPForm.GetINI = xml.Element("GetINI").Value;
                xml.Element("GetINI").Value = _UDS_KWPForms.GetINI;
                _UDS_KWPForm.Flash = xml.Element("Flash").Value;
                xml.Element("Flash").Value = _UDS_KWPForms.Flash;
                _UDS_KWPForm.WriteDataHitMessageLabelControlText = xml.Element("WriteDataHitMessageLabelControlText").Value;
                xml.Element("WriteDataHitMessageLabelControlText").Value = _UDS_KWPForms.WriteDataHitMessageLabelControlText;
                var tip = from item in xml.Elements("Tips").Elements()
                          select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in tip)
                {
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value, item.Value);
                    // Every key in the file must exist in _UDS_KWPForms.Tips, or the lookup throws
                    // and -1 is returned with the file untouched.
                    item.Value = _UDS_KWPForms.Tips[item.Attribute("key").Value];
                }
                // Written only after all updates succeed, encrypted when it was read encrypted.
                if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xmlfile, ref xmlfile))
                {
                    return -1;
                }
                // Overwrites the file at path; it is written as plain XML when bok is false.
                xmlfile.Save(path);
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
        //解析

        public static int parse_AnalyseXML_UDS_KWP_RemoteFlashINI(string path, out AnalyseXml _UDS_KWPForm)
        {
            // Reads the header of a flash data file from the attributes of diagsmart/Version.
            // Every attribute read must be present, or -1 is returned; ENDIAN4FLAG is optional.
            _UDS_KWPForm = new AnalyseXml();

            try
            {
                XDocument xmlfile = new XDocument();
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xmlfile))
                {
                    xmlfile = XDocument.Load(path);
                }
                // Uses the root diagsmart rather than Function. Attribute names are matched
                // case-sensitively, so version and flagType must be spelled exactly as written
                // here.
                XElement xml = xmlfile.Element("diagsmart").Element("Version");
                // A missing attribute makes Attribute return null, and reading .Value then throws,
                // giving -1.
                _UDS_KWPForm.Version = xml.Attribute("version").Value.ToString();
                _UDS_KWPForm.Length = xml.Attribute("Length").Value.ToString();
                _UDS_KWPForm.FLAG = xml.Attribute("FLAG").Value.ToString();
                _UDS_KWPForm.ECUType = xml.Attribute("ECUType").Value.ToString();
                _UDS_KWPForm.FLAGType = xml.Attribute("flagType").Value.ToString();
                _UDS_KWPForm.ConvertMethod = xml.Attribute("ConvertMethod").Value.ToString();
                _UDS_KWPForm.ENDIAN = xml.Attribute("ENDIAN").Value.ToString();
                // Checked for null first so the absence of this attribute does not throw;
                // ENDIANFlag then stays null.
                if (xml.Attribute("ENDIAN4FLAG") != null)
                {
                    _UDS_KWPForm.ENDIANFlag = xml.Attribute("ENDIAN4FLAG").Value.ToString();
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
