/*
 * Reads and rewrites the texts of one form kept under Function/_1939Form in an XML file that may
 * be stored encrypted. Each method first tries DiagXMLDecrypt.XMLDecrypt and, when that reports
 * false, loads the file as plain XML. The parse method copies element texts and keyed Tips
 * children into an XML_1939_EnginforForm, and the set method writes such an object back into the
 * same elements. Both return 0 on success and -1 on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_1939_EnginforForm
{
    public class Parse_XML_1939_EnginforForm
    {
        public static int parse_XML_1939_EnginforForm(string path, out XML_1939_EnginforForm _1939Form)
        {
            // The out object is created before the try, so the caller always gets an instance.
            // After a -1 it may be only partly filled, and Tips stays null if the failure comes
            // earlier.
            _1939Form = new XML_1939_EnginforForm();
            try
            {
                XDocument myXDoc = new XDocument();
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref myXDoc))
                {
                    myXDoc = XDocument.Load(path);
                }
                // A missing element on this path, or any of the three required texts, gives a null
                // reference that the outer catch turns into -1.
                XElement myEle = myXDoc.Element("Function").Element("_1939Form");
                _1939Form.FlayoutActionText = myEle.Element("FlayoutActionText").Value;
                _1939Form.AlertCaptionText = myEle.Element("AlertCaptionText").Value;
                _1939Form.ReadButton = myEle.Element("ReadButton").Value;
                // The two column texts are optional together. If either element is absent, both
                // become empty strings, even when the first one was read.
                try
                {
                    _1939Form.DataTableColumn1 = myEle.Element("DataTableColumn1").Value;
                    _1939Form.DataTableColumn2 = myEle.Element("DataTableColumn2").Value;
                }
                catch
                {
                    _1939Form.DataTableColumn1 = "";
                    _1939Form.DataTableColumn2 = "";
                }

                IEnumerable<XElement> contents = from item in myEle.Elements("Tips").Elements()
                                                 select item;
                _1939Form.Tips = new Dictionary<string, string>();
                // Each Tips child gives one entry from its key attribute and its text. For
                // example, key="A" with text "Read" gives Tips["A"] = "Read". A missing key
                // attribute or a repeated key throws, so the method returns -1.
                foreach (XElement ele in contents)
                {
                    _1939Form.Tips.Add(ele.Attribute("key").Value.ToString(), ele.Value);
                }

            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }


        /// <summary>
        /// Only elements already in the file are overwritten; nothing is added or removed. The file
        /// is written back with Save, encrypted again when it was read through decryption.
        /// </summary>
        public static int set_XML_1939_EnginforForm(string path, XML_1939_EnginforForm _1939Forms)
        {
            XML_1939_EnginforForm _1939Form = new XML_1939_EnginforForm();
            try
            {
                XDocument myXDoc = new XDocument();
                // bok records whether the file was stored encrypted, which decides the form of the
                // save at the end.
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref myXDoc);
                if (!bok)
                {
                    myXDoc = XDocument.Load(path);
                }
                XElement myEle = myXDoc.Element("Function").Element("_1939Form");
                _1939Form.FlayoutActionText = myEle.Element("FlayoutActionText").Value;
                myEle.Element("FlayoutActionText").Value = _1939Forms.FlayoutActionText;
                _1939Form.AlertCaptionText = myEle.Element("AlertCaptionText").Value;
                myEle.Element("AlertCaptionText").Value = _1939Forms.AlertCaptionText;
                _1939Form.ReadButton = myEle.Element("ReadButton").Value;
                myEle.Element("ReadButton").Value = _1939Forms.ReadButton;
                // If DataTableColumn1 exists but DataTableColumn2 does not, the first column is
                // already overwritten when the exception is swallowed, and the method goes on.
                try
                {
                    _1939Form.DataTableColumn1 = myEle.Element("DataTableColumn1").Value;
                    myEle.Element("DataTableColumn1").Value = _1939Forms.DataTableColumn1;
                    _1939Form.DataTableColumn2 = myEle.Element("DataTableColumn2").Value;
                    myEle.Element("DataTableColumn2").Value = _1939Forms.DataTableColumn2;
                }
                catch
                {
                    _1939Form.DataTableColumn1 = "";
                    _1939Form.DataTableColumn2 = "";
                }


                IEnumerable<XElement> contents = from item in myEle.Elements("Tips").Elements()
                                                 select item;
                _1939Form.Tips = new Dictionary<string, string>();
                // Each key found in the file must be in the passed Tips, or the lookup throws. The
                // file is saved only at the end, so it then stays unchanged and -1 is returned.
                // Extra dictionary keys are ignored.
                foreach (XElement ele in contents)
                {
                    _1939Form.Tips.Add(ele.Attribute("key").Value.ToString(), ele.Value);
                    ele.Value = _1939Forms.Tips[ele.Attribute("key").Value.ToString()];
                }

                // On a failed re-encryption the method returns before Save, so the file on disk is
                // not touched.
                if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(myXDoc, ref myXDoc))
                {
                    return -1;
                }
                myXDoc.Save(path);

            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }
    }
    /// <summary>
    /// Holds the form texts filled by parse_XML_1939_EnginforForm or read by
    /// set_XML_1939_EnginforForm. The column texts are empty strings when absent from the file.
    /// </summary>
    public class XML_1939_EnginforForm
    {
        string alertCaptionText;
        public string AlertCaptionText
        {
            get { return alertCaptionText; }
            set { alertCaptionText = value; }
        }
        string flayoutActionText;

        public string FlayoutActionText
        {
            get { return flayoutActionText; }
            set { flayoutActionText = value; }
        }

        string readButton;

        public string ReadButton
        {
            get { return readButton; }
            set { readButton = value; }
        }

        string dataTableColumn1;

        public string DataTableColumn1
        {
            get { return dataTableColumn1; }
            set { dataTableColumn1 = value; }
        }
        string dataTableColumn2;

        public string DataTableColumn2
        {
            get { return dataTableColumn2; }
            set { dataTableColumn2 = value; }
        }

        Dictionary<string, string> tips;

        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }
    }
}
