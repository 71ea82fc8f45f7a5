/*
 * Loads UI text for a UDS/KWP statistic form from an XML file into an XML_UDS_KWP_StatisticForm.
 * The static method reads five label strings from Function/UDS_KWPForm and a key-to-text map from
 * its Tips children. It reports success as 0 and failure as -1 instead of throwing. The form class
 * is a plain holder whose properties store and return values unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_Statistic
{
    public class Parse_XML_UDS_KWP_StatisticForm
    {
        /// <summary>
        /// The out object is created before the try. On a -1 return, the caller still receives it
        /// with whatever fields were set before the failure, and Tips may still be null.
        /// </summary>
        public static int parse_XML_UDS_KWP_EnginforForm(string path, out XML_UDS_KWP_StatisticForm _UDS_KWPForm)
        {
            _UDS_KWPForm = new XML_UDS_KWP_StatisticForm();
            try
            {
                XDocument XDoc = new XDocument();
                // If XMLDecrypt returns false, the path is loaded as plain XML. An exception from
                // either call also ends in -1.
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref XDoc))
                {
                    XDoc = XDocument.Load(path);
                }
                var Function_Element = XDoc.Element("Function");
                XElement UDS_KWPForm = Function_Element.Element("UDS_KWPForm");
                _UDS_KWPForm.FlayoutActionText = UDS_KWPForm.Element("FlayoutActionText").Value;
                _UDS_KWPForm.AlertCaptionText = UDS_KWPForm.Element("AlertCaptionText").Value;
                _UDS_KWPForm.ReadButton = UDS_KWPForm.Element("ReadButton").Value;
                _UDS_KWPForm.DataTableColumn1 = UDS_KWPForm.Element("DataTableColumn1").Value;
                _UDS_KWPForm.DataTableColumn2 = UDS_KWPForm.Element("DataTableColumn2").Value;
                // Takes every child of every Tips element, whatever its name, and each one needs a
                // key attribute.
                var queryEcuRoot = from item in UDS_KWPForm.Elements("Tips").Elements() select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in queryEcuRoot)
                {
                    // Dictionary.Add throws ArgumentException on a repeated key, so two tips with
                    // the same key make the method return -1.
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value.ToString(),
                        item.Value);
                }

            }
            catch (Exception)
            {
                // Any exception, such as the NullReferenceException from a missing element or
                // attribute, becomes -1 without its details.
                return -1;
            }
            return 0;
        }
    }

    public class XML_UDS_KWP_StatisticForm
    {
        private string flayoutActionText;
        public string FlayoutActionText
        {
            set
            {
                flayoutActionText = value;
            }
            get
            {
                return flayoutActionText;
            }
        }

        private string alertCaptionText;
        public string AlertCaptionText
        {
            set
            {
                alertCaptionText = value;
            }
            get
            {
                return alertCaptionText;
            }
        }

        private string dataTableColumn1;
        public string DataTableColumn1

        {
            set
            {
                dataTableColumn1 = value;
            }
            get
            {
                return dataTableColumn1;
            }
        }


        private string dataTableColumn2;
        public string DataTableColumn2

        {
            set
            {
                dataTableColumn2 = value;
            }
            get
            {
                return dataTableColumn2;
            }
        }

        private string readButton;
        public string ReadButton
        {
            set
            {
                readButton = value;
            }
            get
            {
                return readButton;
            }
        }

        private Dictionary<string, string> tips;
        public Dictionary<string, string> Tips //Tip信息
        {
            set
            {
                tips = value;
            }
            get
            {
                return tips;
            }
        }

    }
}
