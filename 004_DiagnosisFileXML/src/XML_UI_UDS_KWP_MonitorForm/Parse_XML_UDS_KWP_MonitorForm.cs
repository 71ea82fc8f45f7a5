/*
 * Reads and writes the display strings of a monitoring form, held under Function/UDS_KWPForm in an
 * XML file. The parse method fills a new XML_UDS_KWP_MonitorForm from the file. The set method
 * writes such an object's values into the same existing elements and saves over the same path.
 * Both first call DiagXMLDecrypt.XMLDecrypt and load the file as plain XML when it returns false.
 * The set method keeps that result, so a file that was read encrypted is encrypted again before
 * saving. Both return 0 on success and -1 for any exception, so no exception leaves either method.
 */
using DiagEncrypt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_MonitorForm
{
    public class Parse_XML_UDS_KWP_MonitorForm
    {

        /// <summary>
        /// Returns 0 when every expected element was read and -1 otherwise. A missing element makes
        /// Element return null, the following .Value throws, and the catch turns that into -1. So
        /// the file must hold all listed elements under Function/UDS_KWPForm, though the Tips
        /// element itself may be absent.
        /// </summary>
        public static int parse_XML_UDS_KWP_MonitorForm(string path, out XML_UDS_KWP_MonitorForm _UDS_KWPForm)
        {
            // Created before the try, so the out value is never null even when -1 is returned.
            // After a failure it may hold only the fields read before the exception, so callers
            // should check the return value before using it.
            _UDS_KWPForm = new XML_UDS_KWP_MonitorForm();
            XDocument doc;
            try
            {
                doc = new XDocument();
                // When this returns false, the file is read as plain XML instead. doc is set to an
                // empty document first because a ref argument must be assigned before the call.
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref doc))
                {
                    doc = XDocument.Load(path);
                }
                var s = doc.Element("Function").Element("UDS_KWPForm");
                _UDS_KWPForm.FlayoutActionText = s.Element("FlayoutActionText").Value;
                _UDS_KWPForm.AlertCaptionText = s.Element("AlertCaptionText").Value;
                _UDS_KWPForm.StartWatchButton = s.Element("StartWatchButton").Value;
                _UDS_KWPForm.StopWatchButton = s.Element("StopWatchButton").Value;
                _UDS_KWPForm.BrowseUIButton = s.Element("BrowseUIButton").Value;
                // Here the element name differs from the property name: PlayBackButton in the file
                // fills PlayBackUIButton. Likewise, the Ratio element below fills PlaybackRatio.
                _UDS_KWPForm.PlayBackUIButton = s.Element("PlayBackButton").Value;
                _UDS_KWPForm.ChooseListCheckEdit = s.Element("ChooseListCheckEdit").Value;
                _UDS_KWPForm.ShowByNum = s.Element("ShowByNum").Value;
                _UDS_KWPForm.ShowByChart = s.Element("ShowByChart").Value;
                _UDS_KWPForm.SaveCheckEdit = s.Element("SaveCheckEdit").Value;
                _UDS_KWPForm.SaveInterval = s.Element("SaveInterval").Value;
                _UDS_KWPForm.Seconds = s.Element("Seconds").Value;
                _UDS_KWPForm.DataTableColumn1 = s.Element("DataTableColumn1").Value;
                _UDS_KWPForm.DataTableColumn2 = s.Element("DataTableColumn2").Value;
                _UDS_KWPForm.DataTableColumn3 = s.Element("DataTableColumn3").Value;
                _UDS_KWPForm.XShaftSpanText = s.Element("XShaftSpanText").Value;
                _UDS_KWPForm.PlaybackRatio = s.Element("Ratio").Value;
                // Takes the children of every Tips element in document order. With no Tips element
                // the sequence is empty, and Tips ends up an empty dictionary rather than null.
                var Tips = from item in s.Elements("Tips").Elements() select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in Tips)
                {
                    // Each child needs a key attribute, or Attribute returns null and the parse
                    // returns -1. Keys must be unique: two children keyed "a" make Dictionary.Add
                    // throw, so the result is -1 even though the fields above are already filled.
                    _UDS_KWPForm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Overwrites the stored text with the values in _UDS_KWPForms and saves to the same path.
        /// Returns 0 on success, or -1 on any exception or failed re-encryption. Elements are only
        /// changed, never added, so the file must already contain every element the parse method
        /// reads. doc.Save is the last step, so a failure before it leaves the file on disk
        /// unchanged.
        /// </summary>
        public static int set_XML_UDS_KWP_MonitorForm(string path, XML_UDS_KWP_MonitorForm _UDS_KWPForms)
        {
            // Filled field by field with the values found in the file, each one just before it is
            // replaced.
            XML_UDS_KWP_MonitorForm _UDS_KWPFormsOld = new XML_UDS_KWP_MonitorForm();
            XDocument doc;
            try
            {
                doc = new XDocument();
                // Kept in bok because it later decides whether the document is encrypted again
                // before saving.
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref doc);
                if (!bok)
                {
                    doc = XDocument.Load(path);
                }
                var s = doc.Element("Function").Element("UDS_KWPForm");
                _UDS_KWPFormsOld.FlayoutActionText = s.Element("FlayoutActionText").Value;
                // Each old value is read before the new one is written. Assigning null to
                // XElement.Value throws ArgumentNullException, so any null string property in
                // _UDS_KWPForms makes the method return -1 without saving.
                s.Element("FlayoutActionText").Value = _UDS_KWPForms.FlayoutActionText;
                _UDS_KWPFormsOld.AlertCaptionText = s.Element("AlertCaptionText").Value;
                s.Element("AlertCaptionText").Value = _UDS_KWPForms.AlertCaptionText;
                _UDS_KWPFormsOld.StartWatchButton = s.Element("StartWatchButton").Value;
                s.Element("StartWatchButton").Value = _UDS_KWPForms.StartWatchButton;
                _UDS_KWPFormsOld.StopWatchButton = s.Element("StopWatchButton").Value;
                s.Element("StopWatchButton").Value = _UDS_KWPForms.StopWatchButton;
                _UDS_KWPFormsOld.BrowseUIButton = s.Element("BrowseUIButton").Value;
                s.Element("BrowseUIButton").Value = _UDS_KWPForms.BrowseUIButton;
                _UDS_KWPFormsOld.PlayBackUIButton = s.Element("PlayBackButton").Value;
                s.Element("PlayBackButton").Value = _UDS_KWPForms.PlayBackUIButton;
                _UDS_KWPFormsOld.ChooseListCheckEdit = s.Element("ChooseListCheckEdit").Value;
                s.Element("ChooseListCheckEdit").Value = _UDS_KWPForms.ChooseListCheckEdit;
                _UDS_KWPFormsOld.ShowByNum = s.Element("ShowByNum").Value;
                s.Element("ShowByNum").Value = _UDS_KWPForms.ShowByNum;
                _UDS_KWPFormsOld.ShowByChart = s.Element("ShowByChart").Value;
                s.Element("ShowByChart").Value = _UDS_KWPForms.ShowByChart;
                _UDS_KWPFormsOld.SaveCheckEdit = s.Element("SaveCheckEdit").Value;
                s.Element("SaveCheckEdit").Value = _UDS_KWPForms.SaveCheckEdit;
                _UDS_KWPFormsOld.SaveInterval = s.Element("SaveInterval").Value;
                s.Element("SaveInterval").Value = _UDS_KWPForms.SaveInterval;
                _UDS_KWPFormsOld.Seconds = s.Element("Seconds").Value;
                s.Element("Seconds").Value = _UDS_KWPForms.Seconds;
                _UDS_KWPFormsOld.DataTableColumn1 = s.Element("DataTableColumn1").Value;
                s.Element("DataTableColumn1").Value = _UDS_KWPForms.DataTableColumn1;
                _UDS_KWPFormsOld.DataTableColumn2 = s.Element("DataTableColumn2").Value;
                s.Element("DataTableColumn2").Value = _UDS_KWPForms.DataTableColumn2;
                _UDS_KWPFormsOld.DataTableColumn3 = s.Element("DataTableColumn3").Value;
                s.Element("DataTableColumn3").Value = _UDS_KWPForms.DataTableColumn3;
                _UDS_KWPFormsOld.XShaftSpanText = s.Element("XShaftSpanText").Value;
                s.Element("XShaftSpanText").Value = _UDS_KWPForms.XShaftSpanText;
                _UDS_KWPFormsOld.PlaybackRatio = s.Element("Ratio").Value;
                s.Element("Ratio").Value = _UDS_KWPForms.PlaybackRatio;
                // The Tips children in the file drive this update: each key found there is looked
                // up in _UDS_KWPForms.Tips, and extra keys in the input are not written. For
                // example, take a file with tips keyed a and b and an input holding only a. The
                // lookup throws KeyNotFoundException on b, and the method returns -1 with nothing
                // saved.
                var Tips = from item in s.Elements("Tips").Elements() select item;
                _UDS_KWPFormsOld.Tips = new Dictionary<string, string>();
                foreach (var item in Tips)
                {
                    _UDS_KWPFormsOld.Tips.Add(item.Attribute("key").Value.ToString(), item.Value) ;
                    // If _UDS_KWPForms.Tips is null while the file has at least one tip, this
                    // lookup throws and the method returns -1.
                    item.Value = _UDS_KWPForms.Tips[item.Attribute("key").Value.ToString()];
                }
                // A file that was read encrypted is encrypted again before it is saved.
                if (bok && !DiagXMLDecrypt.XMLEncrypt(doc, ref doc))
                {
                    // Returning here, before Save, leaves the file on disk as it was.
                    return -1;
                }
                // Overwrites the file at path. A file loaded as plain XML stays plain, because
                // encryption runs only when bok is true.
                doc.Save(path);
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
    }

    /// <summary>
    /// Holds the monitoring form's strings as plain properties, each read from and written back to
    /// one element of the UDS_KWPForm section. It does no checking, and every field stays null
    /// until a parse assigns it.
    /// </summary>
    public class XML_UDS_KWP_MonitorForm
    {
        /// <summary>
        /// 当前配置预览条目
        /// </summary>
        private string flayoutActionText;
        /// <summary>
        /// 弹出消息窗口的标题
        /// </summary>
        private string alertCaptionText;
        /// <summary>
        /// 播放按钮文字
        /// </summary>
        private string playbackUIButton;
        /// <summary>
        /// 开启监控按钮文字
        /// </summary>
        private string startWatchButton;

        /// <summary>
        /// 停止监控按钮文字
        /// </summary>
        private string stopWatchButton;
        /// <summary>
        /// 打开文件按钮文字
        /// </summary>
        private string browseUIButton;
        /// <summary>
        /// 选择监控列表按钮文字
        /// </summary>
        private string chooseListCheckEdit;
        /// <summary>
        /// 历史存储的checkbox
        /// </summary>
        private string saveCheckEdit;
        /// <summary>
        /// 实时数值的checkbox
        /// </summary>
        private string showByNum;
        /// <summary>
        /// 数据页的checkbox
        /// </summary>
        private string showByChart;
        /// <summary>
        /// 当前最大数据标签页的标题
        /// </summary>
        private string saveInterval;
        /// <summary>
        /// 监控持续时间checkEdit
        /// </summary>
        private string seconds;
        /// <summary>
        /// 数据标签页标题
        /// </summary>
        private string dataTableColumn1;
        /// <summary>
        /// 自动滚动标签页标题
        /// </summary>
        private string dataTableColumn2;
        /// <summary>
        /// 仅显示标记项标签页标题
        /// </summary>
        private string dataTableColumn3;
        /// <summary>
        /// 历史回放时间跨度的标题
        /// </summary>
        private string xShaftSpanText;
        /// <summary>
        /// 回放倍率的标题
        /// </summary>
        private string playbackRatio;
        /// <summary>
        /// Tip texts keyed by the key attribute of each Tips child. A parse replaces this with a
        /// new dictionary.
        /// </summary>
        private Dictionary<string, string> tips;
        public string FlayoutActionText
        {
            get
            {
                return flayoutActionText;
            }

            set
            {
                flayoutActionText = value;
            }
        }

        public string AlertCaptionText
        {
            get
            {
                return alertCaptionText;
            }

            set
            {
                alertCaptionText = value;
            }
        }

        /// <summary>
        /// Read from and written to the element named PlayBackButton.
        /// </summary>
        public string PlayBackUIButton
        {
            get
            {
                return playbackUIButton;
            }

            set
            {
                playbackUIButton = value;
            }
        }

        public string StartWatchButton
        {
            get
            {
                return startWatchButton;
            }

            set
            {
                startWatchButton = value;
            }
        }

        public string StopWatchButton
        {
            get
            {
                return stopWatchButton;
            }

            set
            {
                stopWatchButton = value;
            }
        }

        public string BrowseUIButton
        {
            get
            {
                return browseUIButton;
            }

            set
            {
                browseUIButton = value;
            }
        }

        public string ChooseListCheckEdit
        {
            get
            {
                return chooseListCheckEdit;
            }

            set
            {
                chooseListCheckEdit = value;
            }
        }

        public string SaveCheckEdit
        {
            get
            {
                return saveCheckEdit;
            }

            set
            {
                saveCheckEdit = value;
            }
        }

        public string ShowByNum
        {
            get
            {
                return showByNum;
            }

            set
            {
                showByNum = value;
            }
        }

        public string ShowByChart
        {
            get
            {
                return showByChart;
            }

            set
            {
                showByChart = value;
            }
        }

        public string SaveInterval
        {
            get
            {
                return saveInterval;
            }

            set
            {
                saveInterval = value;
            }
        }

        public string Seconds
        {
            get
            {
                return seconds;
            }

            set
            {
                seconds = value;
            }
        }

        public string DataTableColumn1
        {
            get
            {
                return dataTableColumn1;
            }

            set
            {
                dataTableColumn1 = value;
            }
        }

        public string DataTableColumn2
        {
            get
            {
                return dataTableColumn2;
            }

            set
            {
                dataTableColumn2 = value;
            }
        }

        public string DataTableColumn3
        {
            get
            {
                return dataTableColumn3;
            }

            set
            {
                dataTableColumn3 = value;
            }
        }

        public string XShaftSpanText
        {
            get
            {
                return xShaftSpanText;
            }

            set
            {
                xShaftSpanText = value;
            }
        }

        /// <summary>
        /// Read from and written to the element named Ratio.
        /// </summary>
        public string PlaybackRatio
        {
            get
            {
                return playbackRatio;
            }

            set
            {
                playbackRatio = value;
            }
        }

        public Dictionary<string, string> Tips
        {
            get
            {
                return tips;
            }

            set
            {
                tips = value;
            }
        }
    }


}
