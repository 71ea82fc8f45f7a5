/*
 * Loads and updates the texts of a monitoring form stored under Function/_1939Form in an XML file
 * that is either encrypted or plain. Both methods try DiagXMLDecrypt.XMLDecrypt first and load the
 * file directly when it returns false. parse_XML_1939_MonitorForm fills an XML_1939_MonitorForm
 * from the element texts and the keyed Tips children. set_XML_1939_MonitorForm changes the
 * matching elements in memory and then saves in the form the file was read in. Any exception
 * becomes a return of -1, and 0 means everything completed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_1939_MonitorForm
{
    public class Parse_XML_1939_MonitorForm
    {
        public static int parse_XML_1939_MonitorForm(string path, out XML_1939_MonitorForm _1939Form)
        {
            // Assigned before the try so the out parameter is always set. On -1 the fields filled
            // so far remain, and the rest keep their defaults.
            _1939Form = new XML_1939_MonitorForm();
            try
            {
                XDocument myXDoc = new XDocument();
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref myXDoc))
                {
                    myXDoc = XDocument.Load(path);
                }
                // FlayoutActionText, AlertCaptionText and StartWatchButton are required. Without
                // any of them, or without the Function/_1939Form path, the method returns -1.
                XElement myEle = myXDoc.Element("Function").Element("_1939Form");
                _1939Form.FlayoutActionText = myEle.Element("FlayoutActionText").Value;
                _1939Form.AlertCaptionText = myEle.Element("AlertCaptionText").Value;
                _1939Form.StartWatchButton = myEle.Element("StartWatchButton").Value;
                
                // The three column texts succeed or fail as a group. One missing element resets
                // all three to empty strings, including any already read.
                try
                {
                    _1939Form.DataTableColumn1 = myEle.Element("DataTableColumn1").Value;
                    _1939Form.DataTableColumn2 = myEle.Element("DataTableColumn2").Value;
                    _1939Form.DataTableColumn3 = myEle.Element("DataTableColumn3").Value;
                }
                catch
                {
                    _1939Form.DataTableColumn1 = "";
                    _1939Form.DataTableColumn2 = "";
                    _1939Form.DataTableColumn3="";
                }

                IEnumerable<XElement> contents = from item in myEle.Elements("Tips").Elements()
                                                 select item;
                _1939Form.Tips = new Dictionary<string, string>();
                // Builds the dictionary from each Tips child's key attribute and text. A key that
                // appears twice makes Add throw, and the whole parse returns -1.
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
        /// Replaces the texts of elements that already exist and saves the document in the form
        /// it was read in; no elements are created.
        /// </summary>
        public static int set_XML_1939_MonitorForm(string path, XML_1939_MonitorForm _1939Forms)
        {
            XML_1939_MonitorForm _1939Form = new XML_1939_MonitorForm();
            try
            {
                XDocument myXDoc = new XDocument();
                // bok is true only when the file came through decryption. It is tested again
                // before saving.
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
                _1939Form.StartWatchButton = myEle.Element("StartWatchButton").Value;
                myEle.Element("StartWatchButton").Value = _1939Forms.StartWatchButton;

                // These writes run in order until one column element is missing. For example, with
                // Column1 and Column2 present but Column3 absent, the first two are replaced, the
                // third is skipped, and the method continues without error.
                try
                {
                    _1939Form.DataTableColumn1 = myEle.Element("DataTableColumn1").Value;
                    myEle.Element("DataTableColumn1").Value = _1939Forms.DataTableColumn1;
                    _1939Form.DataTableColumn2 = myEle.Element("DataTableColumn2").Value;
                    myEle.Element("DataTableColumn2").Value = _1939Forms.DataTableColumn2;
                    _1939Form.DataTableColumn3 = myEle.Element("DataTableColumn3").Value;
                    myEle.Element("DataTableColumn3").Value = _1939Forms.DataTableColumn3;
                }
                catch
                {
                    _1939Form.DataTableColumn1 = "";
                    _1939Form.DataTableColumn2 = "";
                    _1939Form.DataTableColumn3="";
                }


                IEnumerable<XElement> contents = from item in myEle.Elements("Tips").Elements()
                                                 select item;
                _1939Form.Tips = new Dictionary<string, string>();
                // Tips are matched by key, not by position. A key in the file that is missing from
                // the passed dictionary throws KeyNotFoundException, and because Save has not run,
                // the file keeps its old content.
                foreach (XElement ele in contents)
                {
                    _1939Form.Tips.Add(ele.Attribute("key").Value.ToString(), ele.Value);
                    ele.Value = _1939Forms.Tips[ele.Attribute("key").Value.ToString()];
                }

                // Re-encrypts in place only for files that were encrypted. A false result stops
                // before Save and returns -1.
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
    /// Holds the monitoring form texts moved to and from the file by the two methods above. Tips is
    /// null until assigned.
    /// </summary>
    public class XML_1939_MonitorForm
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

        string startWatchButton;

        public string StartWatchButton
        {
            get { return startWatchButton; }
            set { startWatchButton = value; }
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
        string dataTableColumn3;

        public string DataTableColumn3
        {
            get { return dataTableColumn3; }
            set { dataTableColumn3 = value; }
        }

        Dictionary<string, string> tips;

        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }
    }
}
