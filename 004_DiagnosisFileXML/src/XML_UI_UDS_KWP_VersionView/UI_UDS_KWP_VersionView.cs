/*
 * Loads the texts of a UDS/KWP version-view form from an XML file that may be encrypted, and
 * writes an edited set back to the same file. Both static methods first call
 * DiagXMLDecrypt.XMLDecrypt. When it returns false they read the file as plain XML, then work
 * under Function/UDS_KWPForm. The read path fills an XML_UDS_KWP_VersionView from four text
 * elements and a keyed Tips list. The write path only overwrites the text of elements that already
 * exist. Both return 0 on success and -1 on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_VersionView
{
    public class Parse_XML_UDS_KWP_VersionView
    {
        /// <summary>
        /// When the method returns -1, the out object is still handed back holding whatever was
        /// filled before the failure, so Tips may be null; check the result before using it.
        /// </summary>
        public static int parse_XML_UDS_KWP_VersionView(string path, out XML_UDS_KWP_VersionView _UDS_KWPForm)
        {
            int result = 0;
            _UDS_KWPForm = new XML_UDS_KWP_VersionView();
            try
            {
                XDocument document = new XDocument();
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref document))
                {
                    document = XDocument.Load(path);
                }

                // Element returns null for an absent name, so a missing Function or UDS_KWPForm
                // element throws a NullReferenceException on the next line, which is turned into
                // -1.
                XElement root = document.Element("Function").Element("UDS_KWPForm");
                _UDS_KWPForm.FlayoutActionText = root.Element("FlayoutActionText").Value;
                _UDS_KWPForm.AlertCaptionText = root.Element("AlertCaptionText").Value;
                _UDS_KWPForm.LabelTest = root.Element("LabelTest").Value;
                _UDS_KWPForm.ButtonTest = root.Element("ButtonTest").Value;
                // Children of every Tips element are merged into one sequence; with no Tips
                // element the dictionary simply stays empty.
                IEnumerable<XElement> list = from item in root.Elements("Tips").Elements() select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in list)
                {
                    // A child without a key attribute, or two children with the same key, throws
                    // here and makes the whole parse return -1.
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                }

            }
            catch (Exception )
            {
                result = -1;
            }
            return result;
        }
        /// <summary>
        /// The file must already contain every element this writes, since nothing is created.
        /// Setting XElement.Value replaces the element's content with text and throws on null, so a
        /// null property in the argument yields -1 with the file unchanged.
        /// </summary>
        public static int set_XML_UDS_KWP_VersionView(string path, XML_UDS_KWP_VersionView _UDS_KWPForms)
        {
            XML_UDS_KWP_VersionView _UDS_KWPForm = new XML_UDS_KWP_VersionView();

            int result = 0;
            try
            {
                XDocument document = new XDocument();
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref document);
                if (!bok)
                {
                    document = XDocument.Load(path);
                }

                XElement root = document.Element("Function").Element("UDS_KWPForm");
                _UDS_KWPForm.FlayoutActionText = root.Element("FlayoutActionText").Value;
                root.Element("FlayoutActionText").Value = _UDS_KWPForms.FlayoutActionText;
                _UDS_KWPForm.AlertCaptionText = root.Element("AlertCaptionText").Value;
                root.Element("AlertCaptionText").Value= _UDS_KWPForms.AlertCaptionText;
                _UDS_KWPForm.LabelTest = root.Element("LabelTest").Value;
                root.Element("LabelTest").Value= _UDS_KWPForms.LabelTest; ;
                _UDS_KWPForm.ButtonTest = root.Element("ButtonTest").Value;
                root.Element("ButtonTest").Value = _UDS_KWPForms.ButtonTest;

                IEnumerable<XElement> list = from item in root.Elements("Tips").Elements() select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in list)
                {
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                    // Only keys present in the file are written. With <Tip key="a">x</Tip> in the
                    // file and Tips {"a":"y","b":"z"} passed in, the element becomes y and "b" is
                    // ignored. A file key missing from the argument throws KeyNotFoundException.
                    item.Value = _UDS_KWPForms.Tips[item.Attribute("key").Value.ToString()];
                }


                // Runs only after every element has been updated, so a failure anywhere earlier
                // leaves the file untouched. A tree read through decryption is encrypted again.
                if (bok && !DiagXMLDecrypt.XMLEncrypt(document, ref document))
                {
                    return -1;
                }
                document.Save(path);
            }
            catch (Exception )
            {
                result = -1;
            }
            return result;
        }
    }
    /// <summary>
    /// Plain holder for the form texts; Tips stays null until the parser or a caller assigns it.
    /// </summary>
    public class XML_UDS_KWP_VersionView
    {
        private string flayoutActionText;

        public string FlayoutActionText
        {
            get { return flayoutActionText; }
            set { flayoutActionText = value; }
        }
        private string alertCaptionText;

        public string AlertCaptionText
        {
            get { return alertCaptionText; }
            set { alertCaptionText = value; }
        }
        private string labelTest;

        public string LabelTest
        {
            get { return labelTest; }
            set { labelTest = value; }
        }
        private string buttonTest;

        public string ButtonTest
        {
            get { return buttonTest; }
            set { buttonTest = value; }
        }
        private Dictionary<string, string> tips;

        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }
    }
}
