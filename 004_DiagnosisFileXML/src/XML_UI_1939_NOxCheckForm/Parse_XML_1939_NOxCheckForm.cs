/*
 * Reads and updates the settings of a NOx sensor check form whose root element is NOxSensers, in a
 * file that may be encrypted. Each method tries DiagXMLDecrypt.XMLDecrypt first and falls back to
 * a plain XDocument.Load. The parse method fills an XML_1939_NOxCheckForm with eight required
 * texts, the keyed Tips, one Project per child of Projects and one NOxSenser per NOxSenser
 * element. The set method writes texts, Tips, and a few Project and NOxSenser attributes back,
 * matching lists by position, and saves only when every step succeeded. Both return 0 on success
 * and -1 on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_1939_NOxCheckForm
{
    public class Parse_XML_1939_NOxCheckForm
    {
        public static int parse_XML_1939_NOxCheckForm(string path, out XML_1939_NOxCheckForm _NOxCheckForm)
        {
            // Created before the try so the out value is never unassigned. Stages run in the order
            // texts, Tips, Projects, sensors, so a -1 can leave earlier stages filled and later
            // lists empty.
            _NOxCheckForm = new XML_1939_NOxCheckForm();
            try
            {
                XDocument myXDoc = new XDocument();
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref myXDoc))
                {
                    myXDoc = XDocument.Load(path);
                }
                // Unlike the other form files, the root here is NOxSensers itself, not
                // Function/_1939Form.
                XElement myEle = myXDoc.Element("NOxSensers");
                _NOxCheckForm.FlayoutActionText = myEle.Element("FlayoutActionText").Value;
                _NOxCheckForm.AlertCaptionText = myEle.Element("AlertCaptionText").Value;
                _NOxCheckForm.ShowByNum = myEle.Element("ShowByNum").Value;
                _NOxCheckForm.StopWatchButton = myEle.Element("StopWatchButton").Value;
                _NOxCheckForm.StartWatchButton = myEle.Element("StartWatchButton").Value;
                // All three column texts are required here, so a missing one returns -1 instead of
                // becoming an empty string.
                _NOxCheckForm.DataTableColumn1 = myEle.Element("DataTableColumn1").Value;
                _NOxCheckForm.DataTableColumn2 = myEle.Element("DataTableColumn2").Value;
                _NOxCheckForm.DataTableColumn3 = myEle.Element("DataTableColumn3").Value;

                IEnumerable<XElement> contents = from item in myEle.Elements("Tips").Elements()
                                                 select item;
                
                _NOxCheckForm.Tips = new Dictionary<string, string>();
                // One entry per Tips child, taken from its key attribute and its text. A duplicate
                // key throws in Add and ends the parse with -1.
                foreach (XElement ele in contents)
                {
                    _NOxCheckForm.Tips.Add(ele.Attribute("key").Value.ToString(), ele.Value);
                }

                contents = from item in myEle.Elements("Projects").Elements()
                           select item;
                _NOxCheckForm.Progjects = new List<Project>();
                // Every Project child must carry all eleven attributes. Any missing one gives a
                // null reference and -1. All values are kept as strings without conversion.
                foreach (XElement ele in contents)
                {
                    Project pro = new Project();

                    pro.name = ele.Attribute("name").Value;
                    pro.valuetype = ele.Attribute("valuetype").Value;
                    pro.startbit = ele.Attribute("startbit").Value;
                    pro.endbit = ele.Attribute("endbit").Value;
                    pro.factor = ele.Attribute("factor").Value;
                    pro.offset = ele.Attribute("offset").Value;
                    pro.table = ele.Attribute("table").Value;
                    pro.unit = ele.Attribute("unit").Value;
                    pro.JudgmentMin = ele.Attribute("JudgmentMin").Value;
                    pro.JudgmentMax = ele.Attribute("JudgmentMax").Value;
                    pro.JudgmentEqual = ele.Attribute("JudgmentEqual").Value;
                    _NOxCheckForm.Progjects.Add(pro);

                }

                // Sensor elements are read directly under the root, not from a wrapper element.
                // Each needs name, partno, supplier and picturepath.
                contents = from item in myEle.Elements("NOxSenser")
                           select item;
                _NOxCheckForm.NOxSensers = new List<NOxSenser>();
                foreach (XElement ele in contents)
                {
                    NOxSenser pro = new NOxSenser();

                    pro.name = ele.Attribute("name").Value;
                    pro.partno = ele.Attribute("partno").Value;
                    pro.supplier = ele.Attribute("supplier").Value;
                    pro.picturepath = ele.Attribute("picturepath").Value;
                    _NOxCheckForm.NOxSensers.Add(pro);
                }

            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }


        public static int set_XML_1939_NOxCheckForm(string path, XML_1939_NOxCheckForm _NOxCheckForms)
        {
            XML_1939_NOxCheckForm _NOxCheckForm = new XML_1939_NOxCheckForm();
            try
            {
                XDocument myXDoc = new XDocument();
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref myXDoc);
                if (!bok)
                {
                    myXDoc = XDocument.Load(path);
                }
                // As with the parse method, every text element below must exist. A missing one
                // throws before anything is saved.
                XElement myEle = myXDoc.Element("NOxSensers");

                _NOxCheckForm.FlayoutActionText = myEle.Element("FlayoutActionText").Value;
                myEle.Element("FlayoutActionText").Value = _NOxCheckForms.FlayoutActionText;

                _NOxCheckForm.AlertCaptionText = myEle.Element("AlertCaptionText").Value;
                myEle.Element("AlertCaptionText").Value = _NOxCheckForms.AlertCaptionText;

                _NOxCheckForm.ShowByNum = myEle.Element("ShowByNum").Value;
                myEle.Element("ShowByNum").Value = _NOxCheckForms.ShowByNum;

                _NOxCheckForm.StopWatchButton = myEle.Element("StopWatchButton").Value;
                myEle.Element("StopWatchButton").Value = _NOxCheckForms.StopWatchButton;

                _NOxCheckForm.StartWatchButton = myEle.Element("StartWatchButton").Value;
                myEle.Element("StartWatchButton").Value = _NOxCheckForms.StartWatchButton;

                _NOxCheckForm.DataTableColumn1 = myEle.Element("DataTableColumn1").Value;
                myEle.Element("DataTableColumn1").Value = _NOxCheckForms.DataTableColumn1;

                _NOxCheckForm.DataTableColumn2 = myEle.Element("DataTableColumn2").Value;
                myEle.Element("DataTableColumn2").Value = _NOxCheckForms.DataTableColumn2;

                _NOxCheckForm.DataTableColumn3 = myEle.Element("DataTableColumn3").Value;
                myEle.Element("DataTableColumn3").Value = _NOxCheckForms.DataTableColumn3;


                IEnumerable<XElement> contents = from item in myEle.Elements("Tips").Elements()
                                                 select item;
              
                _NOxCheckForm.Tips = new Dictionary<string, string>();

                // The passed Tips must hold every key present in the file. A missing key throws
                // and the file is left unchanged.
                foreach (XElement ele in contents)
                {
                    _NOxCheckForm.Tips.Add(ele.Attribute("key").Value.ToString(), ele.Value);
                    ele.Value = _NOxCheckForms.Tips[ele.Attribute("key").Value.ToString()];
                }

              contents=from item in myEle.Elements("Projects").Elements()
                                               select item;
                              _NOxCheckForm.Progjects = new List<Project>();
                // i pairs the n-th Project element in the file with the n-th entry of the passed
                // Progjects list. For example, with 3 elements in the file and 2 in the list,
                // Progjects[2] throws on the third pass and -1 is returned. Extra list entries are
                // ignored.
                int i = 0;
                foreach (XElement ele in contents)
                {
                    Project pro = new Project();

                    pro.name = ele.Attribute("name").Value;
                    // Only name and table are written back for each project. The other attributes
                    // keep their file values.
                    ele.Attribute("name").Value= _NOxCheckForms.Progjects[i].name;
                    pro.valuetype = ele.Attribute("valuetype").Value;
                    pro.startbit = ele.Attribute("startbit").Value;
                    pro.endbit = ele.Attribute("endbit").Value;
                    pro.factor = ele.Attribute("factor").Value;
                    pro.offset = ele.Attribute("offset").Value;
                    pro.table = ele.Attribute("table").Value;
                    ele.Attribute("table").Value = _NOxCheckForms.Progjects[i].table;
                    pro.unit = ele.Attribute("unit").Value;
                    pro.JudgmentMin = ele.Attribute("JudgmentMin").Value;
                    pro.JudgmentMax = ele.Attribute("JudgmentMax").Value;
                    pro.JudgmentEqual = ele.Attribute("JudgmentEqual").Value;
                    i++;
                    _NOxCheckForm.Progjects.Add(pro);

                }

                contents = from item in myEle.Elements("NOxSenser")
                           select item;
                _NOxCheckForm.NOxSensers = new List<NOxSenser>();
                // k pairs sensor elements with NOxSensers entries by position, under the same rule
                // as i. Only name and supplier are written back.
                int k = 0;
                foreach (XElement ele in contents)
                {
                    NOxSenser pro = new NOxSenser();

                    pro.name = ele.Attribute("name").Value;
                    ele.Attribute("name").Value = _NOxCheckForms.NOxSensers[k].name;
                    pro.partno = ele.Attribute("partno").Value;                    
                    pro.supplier = ele.Attribute("supplier").Value;
                    ele.Attribute("supplier").Value = _NOxCheckForms.NOxSensers[k].supplier;
                    pro.picturepath = ele.Attribute("picturepath").Value;
                    k++;
                    _NOxCheckForm.NOxSensers.Add(pro);
                }

                // The document is re-encrypted only when it was read encrypted. A failure returns
                // -1 before Save, so the file keeps its previous content.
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
    /// Holds the NOx check form texts, Tips, project rows and sensor entries moved to and from the
    /// file by the methods above.
    /// </summary>
    public class XML_1939_NOxCheckForm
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
        string showByNum;

        public string ShowByNum
        {
            get { return showByNum; }
            set { showByNum = value; }
        }

        string startWatchButton;

        public string StartWatchButton
        {
          get { return startWatchButton; }
            set { startWatchButton = value; }
        }
        string startWatchButton1;

        public string StartWatchButton1
        {
          get { return startWatchButton1; }
            set { startWatchButton1 = value; }
        }
        string stopWatchButton;

        public string StopWatchButton
        {
          get { return stopWatchButton; }
            set { stopWatchButton = value; }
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

        /// <summary>
        /// Both lists start empty, and the parse method replaces them with new lists. The set
        /// method indexes into them by position, so their order must follow the element order in
        /// the file.
        /// </summary>
        public List<Project> Progjects = new List<Project>();
        public List<NOxSenser> NOxSensers = new List<NOxSenser>();

    }
}
