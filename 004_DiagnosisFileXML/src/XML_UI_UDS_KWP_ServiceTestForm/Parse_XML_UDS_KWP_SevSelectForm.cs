/*
 * Reads and rewrites the alert caption and keyed tip texts of a service test window stored in an
 * XML file. Both methods open the file by trying the decrypt call first and falling back to a
 * plain XDocument.Load, then work under Function/UDS_KWPForm. The setter only overwrites texts of
 * elements already present, matching tips by their key attribute, and nothing is kept between
 * calls. Each method returns 0 on success and -1 when anything throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_ServiceTestForm
{
    public class Parse_XML_UDS_KWP_ServiceTestForm
    {
        /// <summary>
        /// 解析XML_UDS_KWP_ServiceTestForm
        /// </summary>
        /// <param name="path"></param>
        /// <param name="_UDS_KWPForm"></param>
        /// <returns></returns>
        public static int parse_XML_UDS_KWP_ServiceTestForm(string path, out XML_UDS_KWP_ServiceTestForm _UDS_KWPForm)
        {
            // As in the other parsers, the out object exists before the try, so a -1 result can
            // still leave AlertCaptionText set and Tips partly filled.
            _UDS_KWPForm = new XML_UDS_KWP_ServiceTestForm();
            try
            {
                XDocument xdoc =new XDocument();
              

                //1.初始化xml文档和根节点
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
                {
                    //2.加载Xml文档
                   xdoc = XDocument.Load(path);
                }

                XElement xmle_fun = xdoc.Element("Function").Element("UDS_KWPForm");
                _UDS_KWPForm.AlertCaptionText = xmle_fun.Element("AlertCaptionText").Value;
                // Children of Tips are read whatever their element names; a repeated key attribute
                // makes Add throw, and the method returns -1.
                IEnumerable<XElement> Elements = from item in xmle_fun.Elements("Tips").Elements() select item; //遍历该节点的元素
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (XElement xmle_item in Elements)
                {
                    _UDS_KWPForm.Tips.Add(xmle_item.Attribute("key").Value, xmle_item.Value);
                }

            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// set the XML_UDS_KWP_ServiceTestForm
        /// </summary>
        /// <param name="path"></param>
        /// <param name="_UDS_KWPForms"></param>
        /// <returns></returns>
        public static int set_XML_UDS_KWP_ServiceTestForm(string path, XML_UDS_KWP_ServiceTestForm _UDS_KWPForms)
        {
            XML_UDS_KWP_ServiceTestForm _UDS_KWPForm = new XML_UDS_KWP_ServiceTestForm();
            try
            {
                XDocument xdoc = new XDocument();


                //1.初始化xml文档和根节点
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xdoc);
                // bok decides later whether the document is encrypted again before saving.
                if (!bok)
                {
                    //2.加载Xml文档
                    xdoc = XDocument.Load(path);
                }

                XElement xmle_fun = xdoc.Element("Function").Element("UDS_KWPForm");
                // The old caption is copied into the local object before the caller's caption
                // replaces it; a null caption makes the Value setter throw, and nothing is saved.
                _UDS_KWPForm.AlertCaptionText = xmle_fun.Element("AlertCaptionText").Value; 
                xmle_fun.Element("AlertCaptionText").Value = _UDS_KWPForms.AlertCaptionText;
       
                IEnumerable<XElement> Elements = from item in xmle_fun.Elements("Tips").Elements() select item; //遍历该节点的元素
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (XElement xmle_item in Elements)
                {
                    _UDS_KWPForm.Tips.Add(xmle_item.Attribute("key").Value, xmle_item.Value);
                    // Each tip in the file takes the caller's text for the same key. A key missing
                    // from the caller's dictionary throws KeyNotFoundException and returns -1, and
                    // caller keys absent from the file are not added.
                    xmle_item.Value = _UDS_KWPForms.Tips[xmle_item.Attribute("key").Value];
                }

                // This saves the file to the same path in the form it was read in.
                if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xdoc, ref xdoc))
                {
                    return -1;
                }
                // The file is rewritten only here, after every replacement has succeeded, so an
                // earlier failure leaves it as it was.
                xdoc.Save(path);
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
    }
    /// <summary>
    /// Data holder passed between the two methods. Tips is null on a new instance, so
    /// set_XML_UDS_KWP_ServiceTestForm needs it filled whenever the file has tips.
    /// </summary>
    public class XML_UDS_KWP_ServiceTestForm
    {
        private string alertCaptionText;
        public string AlertCaptionText
        {
            get { return alertCaptionText; }
            set { alertCaptionText = value; }
        }
        private string stopActionText;
        public string StopActionText
        {
            get { return stopActionText; }
            set { stopActionText = value; }
        }
        private string resultButton;
        public string ResultButton
        {
            get { return resultButton; }
            set { resultButton = value; }
        }
        private Dictionary<string, string> tips;
        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }


    }
}
