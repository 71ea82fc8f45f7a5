/*
 * Loads the display strings of a multi-signal monitoring window from an XML file into an
 * XML_UDS_KWP_MultiMonitorForm, and writes edited strings from such an object back into the same
 * file. Both methods open the file the same way: they try the decrypt call first, fall back to a
 * plain XDocument.Load when it returns false, and then work under Function/UDS_KWPForm. The writer
 * only replaces the text of elements the file already has, matching Periods children by position
 * and Tips children by their key attribute. A typical sequence is therefore parse, edit the
 * object, then set. Both methods return 0 on success and -1 when any step throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_MultiMonitor
{
    /// <summary>
    /// Static helpers with no state of their own; every call rereads the file from path, so two
    /// calls share nothing but the file on disk.
    /// </summary>
    public class Parse_XML_UDS_KWP_MultiMonitorForm
    {
        /// <summary>
        /// 解析XML_UDS_KWP_MonitorForm
        /// </summary>
        /// <param name="path"></param>
        /// <param name="_UDS_KWPForm"></param>
        /// <returns></returns>
        public static int parse_XML_UDS_KWP_MonitorForm(String path, out XML_UDS_KWP_MultiMonitorForm _UDS_KWPForm)
        {
            // The out object is created before the try, so on a -1 result the caller still gets
            // it, filled up to the element that failed. For example, if PauseText is absent, the
            // fields through DataTableColumn_Range hold file text, while PauseText, ContinueText,
            // XShaftSpanText, Periods and Tips stay null.
            _UDS_KWPForm = new XML_UDS_KWP_MultiMonitorForm();
            try
            {
                // The empty document is passed by ref to the decrypt call; when that call returns
                // true its contents are used, otherwise the document is replaced by loading the
                // file as plain XML.
                XDocument xdoc =new XDocument();              
                //1.初始化xml文档和根节点
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
                {
                    //2.加载Xml文档
                   xdoc = XDocument.Load(path);
                }
                // A missing element on this path, here or in any lookup below, makes Element
                // return null, and the following .Value throws NullReferenceException, which the
                // catch turns into -1; element names are case-sensitive.
                XElement xmle_func = xdoc.Element("Function").Element("UDS_KWPForm");
                _UDS_KWPForm.FlayoutActionText = xmle_func.Element("FlayoutActionText").Value;
                _UDS_KWPForm.AlertCaptionText = xmle_func.Element("AlertCaptionText").Value;
                _UDS_KWPForm.StartWatchButton = xmle_func.Element("StartWatchButton").Value;
                _UDS_KWPForm.StopWatchButton = xmle_func.Element("StopWatchButton").Value;
                _UDS_KWPForm.BrowseUIButton = xmle_func.Element("BrowseUIButton").Value;
                _UDS_KWPForm.ExportDataButton = xmle_func.Element("ExportDataButton").Value;
                _UDS_KWPForm.PlaybackButton = xmle_func.Element("PlaybackButton").Value;
                _UDS_KWPForm.ShowByNum = xmle_func.Element("ShowByNum").Value;
                _UDS_KWPForm.ShowByChart= xmle_func.Element("ShowByChart").Value;
                _UDS_KWPForm.SaveCheckEdit = xmle_func.Element("SaveCheckEdit").Value;
                _UDS_KWPForm.SaveInterval = xmle_func.Element("SaveInterval").Value;
                _UDS_KWPForm.DataTableColumn_Source = xmle_func.Element("DataTableColumn_Source").Value;
                _UDS_KWPForm.DataTableColumn_Name = xmle_func.Element("DataTableColumn_Name").Value;
                _UDS_KWPForm. DataTableColumn_Value = xmle_func.Element("DataTableColumn_Value").Value;
                _UDS_KWPForm.DataTableColumn_Unit = xmle_func.Element("DataTableColumn_Unit").Value;
                _UDS_KWPForm.DataTableColumn_Range = xmle_func.Element("DataTableColumn_Range").Value;
                _UDS_KWPForm.PauseText = xmle_func.Element("PauseText").Value;
                _UDS_KWPForm.ContinueText = xmle_func.Element("ContinueText").Value;
                _UDS_KWPForm.XShaftSpanText = xmle_func.Element("XShaftSpanText").Value;
                //3.处理周期提示信息
                _UDS_KWPForm.Periods = new List<string>();
                // Children of every Periods element are taken in document order, whatever their
                // own names; with no Periods element the list stays empty rather than null.
                IEnumerable<XElement> Elements = from item in xmle_func.Elements("Periods").Elements() select item; //遍历该节点的元素
                foreach (XElement xmle_item in Elements)
                {
                    XElement xmle_sub = xmle_item;
                    _UDS_KWPForm.Periods.Add(xmle_sub.Value);
                }
                //处理按钮提示信息
                IEnumerable<XElement> ele = from item in xmle_func.Elements("Tips").Elements() select item; //遍历该节点的元素
                // Tips maps each child's key attribute to its text. A child without key throws
                // NullReferenceException, and a repeated key makes Dictionary.Add throw
                // ArgumentException; both end in -1 with Tips partly filled.
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (XElement e in ele)
                {
                    XElement ele_item = e;
                    _UDS_KWPForm.Tips.Add(ele_item.Attribute("key").Value.ToString(), ele_item.Value);
                }

            }
            catch (Exception)
            {
                // Every exception, including a missing or unreadable file, collapses to -1, so the
                // caller cannot tell the causes apart.
                return -1;
            }
            // 0 is reached only when every element and every tip was read without an exception.
            return 0;
        }

        /// <summary>
        /// set the XML_UDS_KWP_MultiMonitorForm
        /// </summary>
        /// <param name="path"></param>
        /// <param name="_UDS_KWPForms"></param>
        /// <returns></returns>
        public static int set_XML_UDS_KWP_MonitorForm(string path, XML_UDS_KWP_MultiMonitorForm _UDS_KWPForms)
        {
            XML_UDS_KWP_MultiMonitorForm _UDS_KWPForm = new XML_UDS_KWP_MultiMonitorForm();
            try
            {
                XDocument xdoc = new XDocument();

                //1.初始化xml文档和根节点
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xdoc);
                // bok records whether the file came in through decryption; the save step below
                // depends on it.
                if (!bok)
                {
                    //2.加载Xml文档
                    xdoc = XDocument.Load(path);
                }
                // Lookups mirror parse_XML_UDS_KWP_MonitorForm, so the file must already contain
                // every element named below; this method never creates elements.
                XElement xmle_func = xdoc.Element("Function").Element("UDS_KWPForm");
                // Each field is handled as a pair: the current file text is copied into the local
                // object, then the element text is replaced with the caller's value. Setting
                // XElement.Value replaces all child content with that text, and a null property
                // value makes the setter throw ArgumentNullException, ending in -1 before anything
                // is saved.
                _UDS_KWPForm.FlayoutActionText = xmle_func.Element("FlayoutActionText").Value;
                xmle_func.Element("FlayoutActionText").Value = _UDS_KWPForms.FlayoutActionText;
                _UDS_KWPForm.AlertCaptionText = xmle_func.Element("AlertCaptionText").Value;
                xmle_func.Element("AlertCaptionText").Value = _UDS_KWPForms.AlertCaptionText;
                _UDS_KWPForm.StartWatchButton = xmle_func.Element("StartWatchButton").Value;
                xmle_func.Element("StartWatchButton").Value = _UDS_KWPForms.StartWatchButton;
                _UDS_KWPForm.StopWatchButton = xmle_func.Element("StopWatchButton").Value;
                xmle_func.Element("StopWatchButton").Value = _UDS_KWPForms.StopWatchButton;
                _UDS_KWPForm.BrowseUIButton = xmle_func.Element("BrowseUIButton").Value;
                xmle_func.Element("BrowseUIButton").Value = _UDS_KWPForms.BrowseUIButton;
                _UDS_KWPForm.ExportDataButton = xmle_func.Element("ExportDataButton").Value;
                xmle_func.Element("ExportDataButton").Value=_UDS_KWPForms.ExportDataButton;
                _UDS_KWPForm.PlaybackButton = xmle_func.Element("PlaybackButton").Value;
                xmle_func.Element("PlaybackButton").Value = _UDS_KWPForms.PlaybackButton;
                _UDS_KWPForm.ShowByNum = xmle_func.Element("ShowByNum").Value;
                xmle_func.Element("ShowByNum").Value = _UDS_KWPForms.ShowByNum;
                _UDS_KWPForm.ShowByChart = xmle_func.Element("ShowByChart").Value;
                xmle_func.Element("ShowByChart").Value = _UDS_KWPForms.ShowByChart;
                _UDS_KWPForm.SaveCheckEdit = xmle_func.Element("SaveCheckEdit").Value;
                xmle_func.Element("SaveCheckEdit").Value = _UDS_KWPForms.SaveCheckEdit;
                _UDS_KWPForm.SaveInterval = xmle_func.Element("SaveInterval").Value;
                xmle_func.Element("SaveInterval").Value = _UDS_KWPForms.SaveInterval;
                _UDS_KWPForm.DataTableColumn_Source = xmle_func.Element("DataTableColumn_Source").Value;
                xmle_func.Element("DataTableColumn_Source").Value = _UDS_KWPForms.DataTableColumn_Source;
                _UDS_KWPForm.DataTableColumn_Name = xmle_func.Element("DataTableColumn_Name").Value;
                xmle_func.Element("DataTableColumn_Name").Value = _UDS_KWPForms.DataTableColumn_Name;
                _UDS_KWPForm.DataTableColumn_Value = xmle_func.Element("DataTableColumn_Value").Value;
                xmle_func.Element("DataTableColumn_Value").Value = _UDS_KWPForms.DataTableColumn_Value;
                _UDS_KWPForm.DataTableColumn_Unit = xmle_func.Element("DataTableColumn_Unit").Value;
                xmle_func.Element("DataTableColumn_Unit").Value = _UDS_KWPForms.DataTableColumn_Unit;
                _UDS_KWPForm.DataTableColumn_Range = xmle_func.Element("DataTableColumn_Range").Value;
                xmle_func.Element("DataTableColumn_Range").Value = _UDS_KWPForms.DataTableColumn_Range;
                _UDS_KWPForm.PauseText = xmle_func.Element("PauseText").Value;
                xmle_func.Element("PauseText").Value = _UDS_KWPForms.PauseText;
                _UDS_KWPForm.ContinueText = xmle_func.Element("ContinueText").Value;
                xmle_func.Element("ContinueText").Value = _UDS_KWPForms.ContinueText;
                _UDS_KWPForm.XShaftSpanText = xmle_func.Element("XShaftSpanText").Value;
                xmle_func.Element("XShaftSpanText").Value = _UDS_KWPForms.XShaftSpanText;
                //3.处理周期提示信息
                _UDS_KWPForm.Periods = new List<string>();
                IEnumerable<XElement> Elements = from item in xmle_func.Elements("Periods").Elements() select item; //遍历该节点的元素
                // i_num pairs the n-th Periods child in the file with the n-th entry of the
                // caller's list. For example, three children in the file and a two-item list write
                // the first two, then index 2 throws ArgumentOutOfRangeException and the method
                // returns -1 without saving. List entries beyond the child count are ignored, and
                // a null Periods throws only when the file has at least one child.
                int i_num = 0;
                foreach (XElement xmle_item in Elements)
                {
                    XElement xmle_sub = xmle_item;
                    _UDS_KWPForm.Periods.Add(xmle_sub.Value);
                    xmle_sub.Value = _UDS_KWPForms.Periods[i_num];
                    i_num++;
                }
                //处理按钮提示信息
                IEnumerable<XElement> ele = from item in xmle_func.Elements("Tips").Elements() select item; //遍历该节点的元素
                // Each tip in the file takes the caller's text for its key. A key the caller's
                // dictionary lacks throws KeyNotFoundException and gives -1, while caller keys the
                // file does not have are ignored, so no new tip can be added this way.
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (XElement e in ele)
                {
                    XElement ele_item = e;
                    _UDS_KWPForm.Tips.Add(ele_item.Attribute("key").Value.ToString(), ele_item.Value);
                    ele_item.Value =_UDS_KWPForms.Tips[ele_item.Attribute("key").Value.ToString()];
                }

                // The document is saved back to the same path, encrypted again when it was
                // decrypted on load.
                if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xdoc, ref xdoc))
                {
                    return -1;
                }
                // Changes exist only in memory until this Save, so any exception earlier leaves
                // the file on disk untouched.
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
    /// Plain data holder for one window's display strings. A fresh instance has every field null,
    /// including Periods and Tips, until the parser or a caller fills them.
    /// </summary>
    public class XML_UDS_KWP_MultiMonitorForm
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
        private string startWatchButton;
        public string StartWatchButton
        {
            get { return startWatchButton; }
            set { startWatchButton = value; }
        }
        private string stopWatchButton;
        public string StopWatchButton
        {
            get { return stopWatchButton; }
            set { stopWatchButton = value; }
        }
        private string browseUIButton;
        public string BrowseUIButton
        {
            get { return browseUIButton; }
            set { browseUIButton = value; }
        }
        private string exportDataButton;
        public string ExportDataButton
        {
            get { return exportDataButton; }
            set { exportDataButton = value; }
        }
        private string playbackButton;
        public string PlaybackButton
        {
            get { return playbackButton; }
            set { playbackButton = value; }
        }
        private string saveCheckEdit;
        public string SaveCheckEdit
        {
            get { return saveCheckEdit; }
            set { saveCheckEdit = value; }
        }
        private string showByNum;
        public string ShowByNum
        {
            get { return showByNum; }
            set { showByNum = value; }
        }
        private string showByChart;
        public string ShowByChart
        {
            get { return showByChart; }
            set { showByChart = value; }
        }
        private string saveInterval;
        public string SaveInterval
        {
            get { return saveInterval; }
            set { saveInterval = value; }
        }
        private string dataTableColumn_Source;
        public string DataTableColumn_Source
        {
            get { return dataTableColumn_Source; }
            set { dataTableColumn_Source = value; }
        }
        private string dataTableColumn_Name;
        public string DataTableColumn_Name
        {
            get { return dataTableColumn_Name; }
            set { dataTableColumn_Name = value; }
        }
        private string dataTableColumn_Value;
        public string DataTableColumn_Value
        {
            get { return dataTableColumn_Value; }
            set { dataTableColumn_Value = value; }
        }
        private string dataTableColumn_Unit;
        public string DataTableColumn_Unit
        {
            get { return dataTableColumn_Unit; }
            set { dataTableColumn_Unit = value; }
        }
        private string dataTableColumn_Range;
        public string DataTableColumn_Range
        {
            get { return dataTableColumn_Range; }
            set { dataTableColumn_Range = value; }
        }

        private string pauseText;
        public string PauseText
        {
            get { return pauseText; }
            set { pauseText = value; }
        }
        private string continueText;
        public string ContinueText
        {
            get { return continueText; }
            set { continueText = value; }
        }
        private string xShaftSpanText;
        public string XShaftSpanText
        {
            get { return xShaftSpanText; }
            set { xShaftSpanText = value; }
        }
        /// <summary>
        /// Holds texts in the file's order; set_XML_UDS_KWP_MonitorForm reads it by index, so its
        /// order and length must match the Periods children.
        /// </summary>
        private List<string> periods;
        public List<string> Periods
        {
            get { return periods; }
            set { periods = value; }
        }
        /// <summary>
        /// Keyed by each Tips child's key attribute. Keys must be unique for parsing to succeed,
        /// and the dictionary must cover every key in the file for set_XML_UDS_KWP_MonitorForm to
        /// succeed.
        /// </summary>
        private Dictionary<string, string> tips;

        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }

    }
}
