/*
 * Loads the text shown by the ECU activation form from the Function/UDS_KWPForm element of an XML
 * file. The file is decrypted with DiagXMLDecrypt.XMLDecrypt, or loaded as plain XML when that
 * returns false. The result is one data object with three caption strings and a dictionary of tips
 * keyed by an attribute.
 */
using DiagEncrypt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_ECUActive
{
    /// <summary>
    /// ECUActive form parse
    /// </summary>
    public class Parse_XML_UDS_KWP_ECUActiveForm
    {
        #region Parse
        /// <summary>
        /// Returns 0 on success and -1 on any exception, for example a missing FlayoutActionText,
        /// AlertCaptionText or ActiveButton element, or a tip without a key attribute.
        /// </summary>
        public static int parse_XML_UDS_KWP_ECUActiveForm(string path, out XML_UDS_KWP_ECUActiveForm _UDS_KWPForm)
        {
            _UDS_KWPForm = new XML_UDS_KWP_ECUActiveForm();
            try
            {
                //先解密，再解析
                var xdoc = new XDocument();
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
                {
                    xdoc = XDocument.Load(path);
                }
                var version = xdoc.Element("Function").Element("UDS_KWPForm");

                _UDS_KWPForm.FlayoutActionText = version.Element("FlayoutActionText").Value;
                _UDS_KWPForm.AlertCaptionText = version.Element("AlertCaptionText").Value;
                _UDS_KWPForm.ECUActiveText = version.Element("ActiveButton").Value;
                // The children of every Tips element are gathered. If there is no Tips element,
                // the dictionary stays empty rather than null.
                var _persons = from item in version.Elements("Tips").Elements() select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in _persons)
                {
                    // Dictionary.Add throws on a repeated key, so two tips with the same key make
                    // the parse return -1, leaving Tips with the entries added before the repeat.
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
        #endregion
    }

    #region ECUActive form data format
    public class XML_UDS_KWP_ECUActiveForm
    {
        /// <summary>
        /// These fields stay null until the parse method assigns them.
        /// </summary>
        private string flayoutActionText = null;

        public string FlayoutActionText
        {
            get { return flayoutActionText; }
            set { flayoutActionText = value; }
        }
        private string alertCaptionText = null;

        public string AlertCaptionText
        {
            get { return alertCaptionText; }
            set { alertCaptionText = value; }
        }
        private string ecuActiveText = null;

        public string ECUActiveText
        {
            get { return ecuActiveText; }
            set { ecuActiveText = value; }
        }
        private Dictionary<string, string> tips = null;

        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }

    }
    #endregion
}
