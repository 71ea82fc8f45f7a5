/*
 * Reads and writes the texts of the fault-code form kept under Function/UDS_KWPForm in an XML
 * file. Both methods first call DiagXMLDecrypt.XMLDecrypt on the path. When it returns false, they
 * load the file as plain XML, so encrypted and plain files go through the same code.
 * parse_XML_UDS_KWP_DTCForm copies each element's text into a new XML_UDS_KWP_DTCForm.
 * set_XML_UDS_KWP_DTCForm walks the same elements, replaces their text with the values of the
 * given object, and saves the document back to the same path. Both return 0 on success and -1 when
 * a required element is missing or another exception escapes.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_DTCForm
{
    /// <summary>
    /// UDS、KWP故障码表格
    /// </summary>
    public class Parse_XML_UDS_KWP_DTCForm
    {
        /// <summary>
        /// 解析XML，获取故障码表格
        /// </summary>
        /// <param name="path">XML文件路径</param>
        /// <param name="_UDS_KWPForm">UDS、KWP故障码</param>
        /// <returns>success 0 fail -1</returns>
        public static int parse_XML_UDS_KWP_DTCForm(string path, out XML_UDS_KWP_DTCForm _UDS_KWPForm)
        {
            // The object is created before the try, so even when parsing fails with -1 the caller
            // still receives an instance, filled only up to the element that failed.
            _UDS_KWPForm = new XML_UDS_KWP_DTCForm();
            try
            {                
                XDocument xdoc = new XDocument();
                // On false the path is read as unencrypted XML; a file that is not valid XML
                // either makes Load throw, which the outer catch turns into -1.
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
                {
                    xdoc = XDocument.Load(path);
                }
                // A missing Function or UDS_KWPForm element gives null here, and the next line
                // then throws NullReferenceException, which is caught below as a failure.
                XElement element = xdoc.Element("Function").Element("UDS_KWPForm");
                
                // The elements from here to DataTableColumn4 are required: Element returns null
                // for an absent name, reading Value then throws, and the whole parse ends with -1.
                _UDS_KWPForm.FlayoutActionText = element.Element("FlayoutActionText").Value;

                _UDS_KWPForm.AlertCaptionText = element.Element("AlertCaptionText").Value;

                _UDS_KWPForm.DTCButton = element.Element("DTCButton").Value;
                _UDS_KWPForm.FreezeFrameButton = element.Element("FreezeFrameButton").Value;
                _UDS_KWPForm.ClearDTCButton = element.Element("ClearDTCButton").Value;

                _UDS_KWPForm.DoubleClick2View = element.Element("DoubleClick2View").Value;

                _UDS_KWPForm.DataTableColumn1 = element.Element("DataTableColumn1").Value;
                _UDS_KWPForm.DataTableColumn2 = element.Element("DataTableColumn2").Value;
                _UDS_KWPForm.DataTableColumn3 = element.Element("DataTableColumn3").Value;
                _UDS_KWPForm.DataTableColumn4 = element.Element("DataTableColumn4").Value;
                // Columns 5 to 7 are optional as one group: if any of the three is absent, all
                // three are reset to an empty string, even those already read. For example, a file
                // with columns 5 and 6 but no column 7 still yields "" for all three.
                try
                {
                    _UDS_KWPForm.DataTableColumn5 = element.Element("DataTableColumn5").Value;
                    _UDS_KWPForm.DataTableColumn6 = element.Element("DataTableColumn6").Value;
                    _UDS_KWPForm.DataTableColumn7 = element.Element("DataTableColumn7").Value;
                }
                catch
                {
                    _UDS_KWPForm.DataTableColumn5 = "";
                    _UDS_KWPForm.DataTableColumn6 = "";
                    _UDS_KWPForm.DataTableColumn7 = "";
                }

                // The three freeze-frame column texts are required, unlike the optional groups
                // around them.
                _UDS_KWPForm.FreezeFrameDataTableColumn1 = element.Element("FreezeFrameDataTableColumn1").Value;
                _UDS_KWPForm.FreezeFrameDataTableColumn2 = element.Element("FreezeFrameDataTableColumn2").Value;
                _UDS_KWPForm.FreezeFrameDataTableColumn3 = element.Element("FreezeFrameDataTableColumn3").Value;
                // The eleven status and extra texts form a second optional group: one absent
                // element empties all eleven, the exception text goes to the debug output, and
                // parsing continues.
                try
                {
                    _UDS_KWPForm.MilStatusText = element.Element("MilStatusText").Value;
                    _UDS_KWPForm.SvsStatusText = element.Element("SvsStatusText").Value;
                    _UDS_KWPForm.MilOffMethodText = element.Element("MilOffMethodText").Value;
                    _UDS_KWPForm.SvsOffMethodText = element.Element("SvsOffMethodText").Value;
                    _UDS_KWPForm.CurrentDtcText = element.Element("CurrentDtcText").Value;
                    _UDS_KWPForm.HisDtcText = element.Element("HisDtcText").Value;
                    _UDS_KWPForm.UnconfirmCurrentDtcText = element.Element("UnconfirmCurrentDtcText").Value;
                    _UDS_KWPForm.UnconfirmHisDtcText = element.Element("UnconfirmHisDtcText").Value;
                    _UDS_KWPForm.DriveCycleText = element.Element("DriveCycleText").Value;
                    _UDS_KWPForm.ExtendDTCButton = element.Element("ExtendDTCButton").Value;
                    _UDS_KWPForm.NoDtcText = element.Element("NoDtcText").Value;
                }
                catch (Exception except)
                {
                    _UDS_KWPForm.MilStatusText = "";
                    _UDS_KWPForm.SvsStatusText = "";
                    _UDS_KWPForm.MilOffMethodText = "";
                    _UDS_KWPForm.SvsOffMethodText = "";
                    _UDS_KWPForm.CurrentDtcText = "";
                    _UDS_KWPForm.HisDtcText = "";
                    _UDS_KWPForm.UnconfirmCurrentDtcText = "";
                    _UDS_KWPForm.UnconfirmHisDtcText = "";
                    _UDS_KWPForm.DriveCycleText = "";
                    _UDS_KWPForm.ExtendDTCButton = "";
                    _UDS_KWPForm.NoDtcText = "";
                    Debug.Print(except.ToString());
                }

                // Every child of every Tips element is taken, whatever its name; a file with no
                // Tips gives an empty dictionary rather than null.
                var elements = from item in element.Elements("Tips").Elements()
                               select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in elements)
                {
                    // Each child needs a key attribute or the read throws. A key repeated in the
                    // file makes Dictionary.Add throw ArgumentException, so the whole parse
                    // returns -1. For example, a child with key="a" and text Hi becomes Tips["a"]
                    // = "Hi".
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                }
            }
            catch(Exception except)
            {
                // The failure is only written to the debug output; callers learn of it solely
                // through the -1 return value.
                Debug.WriteLine(except.Message);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 写XML，更新TRAIN_DTC
        /// </summary>
        /// <param name="path">XML文件路径</param>
        /// <returns>success 0 fail -1</returns>
        public static int set_XML_UDS_KWP_DTCForm(string path, XML_UDS_KWP_DTCForm _UDS_KWPForms)
        {
            // Each element is read and then overwritten with the matching property of
            // _UDS_KWPForms. Nothing is saved until the end, so an exception anywhere before Save
            // leaves the file as it was.
            XML_UDS_KWP_DTCForm _UDS_KWPForm = new XML_UDS_KWP_DTCForm();
            try
            {
                XDocument xdoc = new XDocument();
                // A decrypted document is encrypted again before it is saved back.
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref xdoc);
                if (!bok)
                {
                    xdoc = XDocument.Load(path);
                }
                XElement element = xdoc.Element("Function").Element("UDS_KWPForm");

                _UDS_KWPForm.FlayoutActionText = element.Element("FlayoutActionText").Value;
                // Setting XElement.Value to null throws ArgumentNullException, so a null in any
                // required property of _UDS_KWPForms also makes the method return -1.
                element.Element("FlayoutActionText").Value = _UDS_KWPForms.FlayoutActionText;

                _UDS_KWPForm.AlertCaptionText = element.Element("AlertCaptionText").Value;
                element.Element("AlertCaptionText").Value = _UDS_KWPForms.AlertCaptionText;

                _UDS_KWPForm.DTCButton = element.Element("DTCButton").Value;
                element.Element("DTCButton").Value = _UDS_KWPForms.DTCButton;
                _UDS_KWPForm.FreezeFrameButton = element.Element("FreezeFrameButton").Value;
                element.Element("FreezeFrameButton").Value = _UDS_KWPForms.FreezeFrameButton;
                _UDS_KWPForm.ClearDTCButton = element.Element("ClearDTCButton").Value;
                element.Element("ClearDTCButton").Value = _UDS_KWPForms.ClearDTCButton;

                _UDS_KWPForm.DoubleClick2View = element.Element("DoubleClick2View").Value;
                element.Element("DoubleClick2View").Value = _UDS_KWPForms.DoubleClick2View;

                _UDS_KWPForm.DataTableColumn1 = element.Element("DataTableColumn1").Value;
                element.Element("DataTableColumn1").Value = _UDS_KWPForms.DataTableColumn1;
                _UDS_KWPForm.DataTableColumn2 = element.Element("DataTableColumn2").Value;
                element.Element("DataTableColumn2").Value = _UDS_KWPForms.DataTableColumn2;
                _UDS_KWPForm.DataTableColumn3 = element.Element("DataTableColumn3").Value;
                element.Element("DataTableColumn3").Value = _UDS_KWPForms.DataTableColumn3;
                _UDS_KWPForm.DataTableColumn4 = element.Element("DataTableColumn4").Value;
                element.Element("DataTableColumn4").Value = _UDS_KWPForms.DataTableColumn4;
                // Columns 5 to 7 are optional as a group, as in parsing: a file without them is
                // written without them.
                try
                {
                    // All three columns are read before any is written, so if one is absent the
                    // exception comes before the writes and none of the three columns changes.
                    _UDS_KWPForm.DataTableColumn5 = element.Element("DataTableColumn5").Value;
                    _UDS_KWPForm.DataTableColumn6 = element.Element("DataTableColumn6").Value;
                    _UDS_KWPForm.DataTableColumn7 = element.Element("DataTableColumn7").Value;
                    element.Element("DataTableColumn5").Value = _UDS_KWPForms.DataTableColumn5;
                    element.Element("DataTableColumn6").Value = _UDS_KWPForms.DataTableColumn6;
                    element.Element("DataTableColumn7").Value = _UDS_KWPForms.DataTableColumn7;
                }
                catch
                {
                    _UDS_KWPForm.DataTableColumn5 = "";
                    _UDS_KWPForm.DataTableColumn6 = "";
                    _UDS_KWPForm.DataTableColumn7 = "";
                }

                // The status texts are optional as a group, as in parsing: a file without them is
                // written without them.
                try
                {
                    // The writes happen one by one, and the empty catch stops the group at the
                    // first absent element or null value, keeping the earlier ones. For example,
                    // if DriveCycleText is missing, the first eight texts are updated while
                    // DriveCycleText, ExtendDTCButton and NoDtcText are not.
                    element.Element("MilStatusText").Value = _UDS_KWPForms.MilStatusText;
                    element.Element("SvsStatusText").Value = _UDS_KWPForms.SvsStatusText;
                    element.Element("MilOffMethodText").Value = _UDS_KWPForms.MilOffMethodText;
                    element.Element("SvsOffMethodText").Value = _UDS_KWPForms.SvsOffMethodText;
                    element.Element("CurrentDtcText").Value = _UDS_KWPForms.CurrentDtcText;
                    element.Element("HisDtcText").Value = _UDS_KWPForms.HisDtcText;
                    element.Element("UnconfirmCurrentDtcText").Value = _UDS_KWPForms.UnconfirmCurrentDtcText;
                    element.Element("UnconfirmHisDtcText").Value = _UDS_KWPForms.UnconfirmHisDtcText;
                    element.Element("DriveCycleText").Value = _UDS_KWPForms.DriveCycleText;
                    element.Element("ExtendDTCButton").Value = _UDS_KWPForms.ExtendDTCButton;
                    element.Element("NoDtcText").Value = _UDS_KWPForms.NoDtcText;
                }
                catch { }
                // The freeze-frame columns are required here too; a missing one aborts the write
                // with -1.
                _UDS_KWPForm.FreezeFrameDataTableColumn1 = element.Element("FreezeFrameDataTableColumn1").Value;
                element.Element("FreezeFrameDataTableColumn1").Value = _UDS_KWPForms.FreezeFrameDataTableColumn1;
                _UDS_KWPForm.FreezeFrameDataTableColumn2 = element.Element("FreezeFrameDataTableColumn2").Value;
                element.Element("FreezeFrameDataTableColumn2").Value = _UDS_KWPForms.FreezeFrameDataTableColumn2;
                _UDS_KWPForm.FreezeFrameDataTableColumn3 = element.Element("FreezeFrameDataTableColumn3").Value;
                element.Element("FreezeFrameDataTableColumn3").Value = _UDS_KWPForms.FreezeFrameDataTableColumn3;

                // Only tips already present in the file are updated; keys found only in
                // _UDS_KWPForms.Tips are not added to the document.
                var elements = from item in element.Elements("Tips").Elements()
                               select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in elements)
                {
                    // A key repeated in the file makes Add throw, so the write fails before
                    // anything is saved.
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                    // Every key in the file must exist in the given Tips dictionary. Otherwise the
                    // indexer throws KeyNotFoundException and the method returns -1 with the file
                    // unchanged; a null Tips also fails here when the file has any tips.
                    item.Value = _UDS_KWPForms.Tips[item.Attribute("key").Value];
                }

                // When re-encryption reports failure, the method returns -1 before Save, so the
                // file keeps its earlier contents; a plain file skips this step and is saved as
                // plain XML.
                if (bok && !DiagXMLDecrypt.XMLEncrypt(xdoc, ref xdoc))
                {
                    return -1;
                }
                xdoc.Save(path);
            }
            catch (Exception except)
            {
                Debug.WriteLine(except.Message);
                return -1;
            }
            return 0;
        }
    }
}
