/*
 * Reads and writes the UDS_KWPForm section of a Function XML file that may be stored encrypted.
 * Both methods try DiagXMLDecrypt.XMLDecrypt first and load the path as plain XML when that
 * reports false. Parsing copies fifteen text elements and the keyed Tips children into an
 * XML_UDS_KWP_FlashForm. Setting walks the same elements, replaces each text and tip value with
 * the caller's, and then saves to the same path, encrypting again if the read was decrypted. Both
 * return 0 on success and -1 on any exception, and both leave the file untouched whenever they
 * fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_FlashForm
{
    public class Parse_XML_UDS_KWP_FlashForm
    {
        /// <summary>
        /// 解析XML文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="_UDS_KWPForm"></param>
        /// <returns></returns>
        public static int parse_XML_UDS_KWP_FlashForm(string path, out XML_UDS_KWP_FlashForm _UDS_KWPForm)
        {
            // Created before the try so the out parameter is assigned even when -1 is returned. In
            // that case the fields read before the failure stay filled.
            _UDS_KWPForm = new XML_UDS_KWP_FlashForm();
            try
            {
                XDocument document = new XDocument();
                // Falling back to XDocument.Load covers files that are not encrypted. A file that
                // is neither decryptable nor valid XML ends in the catch.
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref document))
                {
                    document = XDocument.Load(path);
                }

                // The root must be Function with a UDS_KWPForm child, and all fifteen elements
                // below must exist. A null from Element makes the .Value access throw and the
                // method return -1.
                XElement FileElement = document.Element("Function").Element("UDS_KWPForm");
                _UDS_KWPForm.GroupBoxConfigText = FileElement.Element("GroupBoxConfigText").Value;
                _UDS_KWPForm.ConfigFileText = FileElement.Element("ConfigFileText").Value;
                _UDS_KWPForm.GroupBoxSettingText = FileElement.Element("GroupBoxSettingText").Value;
                _UDS_KWPForm.FlashFileBrowseButton = FileElement.Element("FlashFileBrowseButton").Value;
                _UDS_KWPForm.OKButton = FileElement.Element("OKButton").Value;
                _UDS_KWPForm.ProfFileBootPath = FileElement.Element("ProfFileBootPath").Value;
                _UDS_KWPForm.ProfdatadictoryPath = FileElement.Element("ProfdatadictoryPath").Value;
                _UDS_KWPForm.FlashFileBrowseTitle = FileElement.Element("FlashFileBrowseTitle").Value;
                _UDS_KWPForm.ProfdatadictoryFileName = FileElement.Element("ProfdatadictoryFileName").Value;
                _UDS_KWPForm.FlowControlUIName = FileElement.Element("FlowControlUIName").Value;
                _UDS_KWPForm.FlowControlUIMessageBoxText1 = FileElement.Element("FlowControlUIMessageBoxText1").Value;
                _UDS_KWPForm.FlowControlUIMessageBoxText2 = FileElement.Element("FlowControlUIMessageBoxText2").Value;
                _UDS_KWPForm.FlowControlUITimeLabelText = FileElement.Element("FlowControlUITimeLabelText").Value;
                _UDS_KWPForm.FlowControlUISimpleButtonText1 = FileElement.Element("FlowControlUISimpleButtonText1").Value;
                _UDS_KWPForm.FlowControlUISimpleButtonText2 = FileElement.Element("FlowControlUISimpleButtonText2").Value;


                // Collects the children of every Tips element. For example, <t key="k1">Wait</t>
                // becomes Tips["k1"] = "Wait". No Tips element gives an empty dictionary.
                var ele = from item in FileElement.Elements("Tips").Elements()
                          select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in ele)
                {
                    // A child without a key attribute, or a key that repeats, throws and makes the
                    // whole parse return -1.
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                }
            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// 设置XML文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="_UDS_KWPForms"></param>
        /// <returns></returns>
        public static int set_XML_UDS_KWP_FlashForm(string path, XML_UDS_KWP_FlashForm _UDS_KWPForms)
        {
            // Receives the old values as they are overwritten. It is a local copy only and is not
            // returned.
            XML_UDS_KWP_FlashForm _UDS_KWPForm = new XML_UDS_KWP_FlashForm();
            try
            {
                XDocument document = new XDocument();
                // The result is kept so the document is encrypted again before saving only when it
                // was read through decryption.
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref document);
                if (!bok)
                {
                    document = XDocument.Load(path);
                }

                XElement FileElement = document.Element("Function").Element("UDS_KWPForm");
                _UDS_KWPForm.GroupBoxConfigText = FileElement.Element("GroupBoxConfigText").Value;
                // Each pair reads the current text and then replaces it with the caller's value. A
                // null property makes the XElement.Value setter throw, so the method returns -1
                // before Save.
                FileElement.Element("GroupBoxConfigText").Value = _UDS_KWPForms.GroupBoxConfigText;
                _UDS_KWPForm.ConfigFileText = FileElement.Element("ConfigFileText").Value;
                FileElement.Element("ConfigFileText").Value = _UDS_KWPForms.ConfigFileText;
                _UDS_KWPForm.GroupBoxSettingText = FileElement.Element("GroupBoxSettingText").Value;
                FileElement.Element("GroupBoxSettingText").Value = _UDS_KWPForms.GroupBoxSettingText;
                _UDS_KWPForm.FlashFileBrowseButton = FileElement.Element("FlashFileBrowseButton").Value;
                FileElement.Element("FlashFileBrowseButton").Value = _UDS_KWPForms.FlashFileBrowseButton;
                _UDS_KWPForm.OKButton = FileElement.Element("OKButton").Value;
                FileElement.Element("OKButton").Value = _UDS_KWPForms.OKButton;
                _UDS_KWPForm.ProfFileBootPath = FileElement.Element("ProfFileBootPath").Value;
                // Written the same way as the others. All fifteen elements are overwritten, so the
                // caller's form must carry a value for every one of them, not only the ones that
                // changed.
                FileElement.Element("ProfFileBootPath").Value =_UDS_KWPForms.ProfFileBootPath;
                _UDS_KWPForm.ProfdatadictoryPath = FileElement.Element("ProfdatadictoryPath").Value;
                FileElement.Element("ProfdatadictoryPath").Value = _UDS_KWPForms.ProfdatadictoryPath;
                _UDS_KWPForm.FlashFileBrowseTitle = FileElement.Element("FlashFileBrowseTitle").Value;
                FileElement.Element("FlashFileBrowseTitle").Value = _UDS_KWPForms.FlashFileBrowseTitle;
                _UDS_KWPForm.ProfdatadictoryFileName = FileElement.Element("ProfdatadictoryFileName").Value;
                FileElement.Element("ProfdatadictoryFileName").Value =_UDS_KWPForms.ProfdatadictoryFileName;
                _UDS_KWPForm.FlowControlUIName = FileElement.Element("FlowControlUIName").Value;
                FileElement.Element("FlowControlUIName").Value = _UDS_KWPForms.FlowControlUIName;
                _UDS_KWPForm.FlowControlUIMessageBoxText1 = FileElement.Element("FlowControlUIMessageBoxText1").Value;
                FileElement.Element("FlowControlUIMessageBoxText1").Value = _UDS_KWPForms.FlowControlUIMessageBoxText1;
                _UDS_KWPForm.FlowControlUIMessageBoxText2 = FileElement.Element("FlowControlUIMessageBoxText2").Value;
                FileElement.Element("FlowControlUIMessageBoxText2").Value = _UDS_KWPForms.FlowControlUIMessageBoxText2;
                _UDS_KWPForm.FlowControlUITimeLabelText = FileElement.Element("FlowControlUITimeLabelText").Value;
                FileElement.Element("FlowControlUITimeLabelText").Value = _UDS_KWPForms.FlowControlUITimeLabelText;
                _UDS_KWPForm.FlowControlUISimpleButtonText1 = FileElement.Element("FlowControlUISimpleButtonText1").Value;
                FileElement.Element("FlowControlUISimpleButtonText1").Value = _UDS_KWPForms.FlowControlUISimpleButtonText1;
                _UDS_KWPForm.FlowControlUISimpleButtonText2 = FileElement.Element("FlowControlUISimpleButtonText2").Value;
                // Up to here only the in-memory tree has changed. Any exception so far leaves the
                // file on disk as it was.
                FileElement.Element("FlowControlUISimpleButtonText2").Value = _UDS_KWPForms.FlowControlUISimpleButtonText2;

                // Each tip keeps its element and key attribute. Only the text is replaced, looked
                // up by key in the caller's dictionary.
                var ele = from item in FileElement.Elements("Tips").Elements()
                          select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in ele)
                {
                    // The caller's Tips must contain every key found in the file, or the lookup
                    // throws and nothing is saved. A repeated key in the file throws on Add here.
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                    /*注:Tips应该先取后赋值,若先赋值则覆盖了key值，就会取不到相应的Tips信息，然后会崩溃*/
                    item.Value = _UDS_KWPForms.Tips[item.Attribute("key").Value.ToString()];
                }
                // This is reached only after every write succeeded. The document is written back
                // to the same path, encrypted again when it was read through decryption.
                if (bok && !DiagXMLDecrypt.XMLEncrypt(document, ref document))
                {
                    return -1;
                }
                document.Save(path);
            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }
                     
    }
}
