/*
 * Loads a warning dialog's captions and tips into XML_UDS_KWP_IOWarning from the
 * Function/UDS_KWPForm element. The file is decrypted through DiagXMLDecrypt or, when that returns
 * false, read as plain XML. It returns 0 on success and -1 on any exception, such as a missing
 * element, a tip without a key attribute, or a repeated key.
 */
using DiagEncrypt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
namespace DiagnosisFile_XML.XML_UI_IOWarning
{
    public class Parse_XML_UDS_KWP_IOWarning
    {
        public static int parse_XML_UDS_KWP_IOWarning(string path, out XML_UDS_KWP_IOWarning _UDS_KWPForm)
        {
            // Created before the try, so on -1 the caller still gets an object holding whatever
            // was read before the failure.
            _UDS_KWPForm = new XML_UDS_KWP_IOWarning();
            try
            {
                //查看是否为加密后的Xml文件，采用不同的读取方式
                XDocument doc2 = new XDocument();
                if (DiagXMLDecrypt.XMLDecrypt(path, ref doc2) == false)
                    doc2 = XDocument.Load(path);

                XElement element;
                element = doc2.Element("Function").Element("UDS_KWPForm");

                _UDS_KWPForm.FlayoutActionText = element.Element("FlayoutActionText").Value;
                _UDS_KWPForm.AlertCaptionText = element.Element("AlertCaptionText").Value;
                _UDS_KWPForm.ButtonNo = element.Element("ButtonNo").Value;
                _UDS_KWPForm.ButtonYes = element.Element("ButtonYes").Value;


                //读取提示信息
                IEnumerable<XElement> tips = element.Elements("Tips").Elements().Select(item => item);
                _UDS_KWPForm.Tips = new Dictionary<string, string>();

                foreach (XElement item in tips)
                {
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                }
                return 0;
            }
            catch (Exception ex)
            {
                return -1;
            }
        }
    }
}
