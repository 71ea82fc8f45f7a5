/*
 * Reads and writes the display strings of an export form under Function/UDS_KWPForm in an XML
 * file, including an ordered list of target formats and a keyed set of tips. The parse method
 * builds a new XML_UI_UDS_KWP_MultiMonitorExportForm from the file. The set method writes such an
 * object's values into the existing elements and saves over the same path. Both try
 * DiagXMLDecrypt.XMLDecrypt first and load plain XML when it returns false. Both turn any
 * exception into -1.
 */
using DiagEncrypt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_MultiMonitorExport
{
    public class Parse_XML_UDS_KWP_MultiMonitorExportForm
    {

        /// <summary>
        /// Returns 0 on success. Returns -1 when an element is missing, a tip lacks its key
        /// attribute or two tips share a key. The out object is created before the try, so it is
        /// never null but may be only partly filled after -1.
        /// </summary>
        public static int parse_XML_UDS_KWP_MonitorExportForm(string path, out XML_UI_UDS_KWP_MultiMonitorExportForm _UDS_KWPForm)
        {
            _UDS_KWPForm = new XML_UI_UDS_KWP_MultiMonitorExportForm();
            XDocument doc;
            try
            {
                doc = new XDocument();
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref doc))
                {
                    doc = XDocument.Load(path);
                }
                var s = doc.Element("Function").Element("UDS_KWPForm");
                _UDS_KWPForm.FlayoutActionText = s.Element("FlayoutActionText").Value;
                _UDS_KWPForm.AlertCaptionText = s.Element("AlertCaptionText").Value;
                _UDS_KWPForm.SourceFileText = s.Element("SourceFileText").Value;
                _UDS_KWPForm.DestFileText = s.Element("DestFileText").Value;
                _UDS_KWPForm.DestFormatText = s.Element("DestFormatText").Value;
                _UDS_KWPForm.BrowseButton = s.Element("BrowseButton").Value;
                _UDS_KWPForm.ConvertButton = s.Element("ConvertButton").Value;
                // Format texts are kept in document order, and repeats are allowed because this is
                // a list. With no DestFormats element the list is empty.
                _UDS_KWPForm.DestFormats = new List<string>();
                var DestFormats = from item in s.Elements("DestFormats").Elements() select item;
                foreach (var item in DestFormats)
                {
                    var ee = item;
                    _UDS_KWPForm.DestFormats.Add(ee.Value);
                }
                var Tips = from item in s.Elements("Tips").Elements() select item;
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (var item in Tips)
                {
                    var ee = item;
                    // Dictionary.Add throws on a repeated key, which turns the whole result into
                    // -1.
                    _UDS_KWPForm.Tips.Add(ee.Attribute("key").Value.ToString(), ee.Value);
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Only existing elements are overwritten. The file is saved only after every write and the
        /// optional re-encryption succeed, so a -1 leaves the file on disk unchanged. A null string
        /// property throws when assigned to XElement.Value.
        /// </summary>
        public static int set_XML_UDS_KWP_MonitorExportForm(string path, XML_UI_UDS_KWP_MultiMonitorExportForm _UDS_KWPForms)
        {
            XML_UI_UDS_KWP_MultiMonitorExportForm _UDS_KWPFormsOld = new XML_UI_UDS_KWP_MultiMonitorExportForm();
            XDocument doc;
            try
            {
                doc = new XDocument();
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref doc);
                if (!bok)
                {
                    doc = XDocument.Load(path);
                }
                var s = doc.Element("Function").Element("UDS_KWPForm");
                _UDS_KWPFormsOld.FlayoutActionText = s.Element("FlayoutActionText").Value;
                s.Element("FlayoutActionText").Value = _UDS_KWPForms.FlayoutActionText;
                _UDS_KWPFormsOld.AlertCaptionText = s.Element("AlertCaptionText").Value;
                s.Element("AlertCaptionText").Value = _UDS_KWPForms.AlertCaptionText;
                _UDS_KWPFormsOld.SourceFileText = s.Element("SourceFileText").Value;
                s.Element("SourceFileText").Value = _UDS_KWPForms.SourceFileText;
                _UDS_KWPFormsOld.DestFileText = s.Element("DestFileText").Value;
                s.Element("DestFileText").Value = _UDS_KWPForms.DestFileText;
                _UDS_KWPFormsOld.DestFormatText = s.Element("DestFormatText").Value;
                s.Element("DestFormatText").Value = _UDS_KWPForms.DestFormatText;
                _UDS_KWPFormsOld.BrowseButton = s.Element("BrowseButton").Value;
                s.Element("BrowseButton").Value = _UDS_KWPForms.BrowseButton;
                _UDS_KWPFormsOld.ConvertButton = s.Element("ConvertButton").Value;
                s.Element("ConvertButton").Value = _UDS_KWPForms.ConvertButton;
                _UDS_KWPFormsOld.DestFormats = new List<string>();
                // Formats are matched by position, not by text: the i-th child in the file gets
                // _UDS_KWPForms.DestFormats[i]. The input list must be at least as long as the
                // file's list. With 3 formats in the file and 2 in the input, index 2 throws
                // ArgumentOutOfRangeException and the method returns -1. Extra input entries are
                // not written.
                var DestFormats = from item in s.Elements("DestFormats").Elements() select item;
                int i = 0;
                foreach (var item in DestFormats)
                {
                    var ee = item;
                    _UDS_KWPFormsOld.DestFormats.Add(ee.Value);
                    ee.Value = _UDS_KWPForms.DestFormats[i];
                    i++;
                }
                // Tips are matched by key instead. Every key in the file must exist in
                // _UDS_KWPForms.Tips, or the lookup throws and nothing is saved.
                var Tips = from item in s.Elements("Tips").Elements() select item;
                _UDS_KWPFormsOld.Tips = new Dictionary<string, string>();
                foreach (var item in Tips)
                {
                    var ee = item;
                    _UDS_KWPFormsOld.Tips.Add(ee.Attribute("key").Value.ToString(), ee.Value);
                    ee.Value = _UDS_KWPForms.Tips[ee.Attribute("key").Value.ToString()];
                }
                // A file read encrypted is encrypted again before it is saved.
                if (bok && !DiagXMLDecrypt.XMLEncrypt(doc, ref doc))
                {
                    // Returning before Save leaves the file on disk as it was.
                    return -1;
                }
                // A file loaded as plain XML is saved plain, because encryption runs only when bok
                // is true.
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
    /// Holds the export form's strings, the format list and the tips. Every member stays null until
    /// a parse assigns it. The set method needs DestFormats and Tips to be non-null whenever the
    /// file holds entries for them.
    /// </summary>
    public class XML_UI_UDS_KWP_MultiMonitorExportForm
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
        /// 源数据文件文字
        /// </summary>
        private string sourceFileText;
        /// <summary>
        /// 目标文件文字
        /// </summary>
        private string destFileText;
        /// <summary>
        /// 目标文件格式文字
        /// </summary>
        private string destFormatText;
        /// <summary>
        /// 文件选择按钮文字
        /// </summary>
        private string browseButton;

        /// <summary>
        /// 转换文件按钮文字
        /// </summary>
        private string convertButton;

        /// <summary>
        /// 目标文件格式
        /// </summary>
        private List<string> destFormats;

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

        public string SourceFileText
        {
            get
            {
                return sourceFileText;
            }

            set
            {
                sourceFileText = value;
            }
        }

        public string DestFileText
        {
            get
            {
                return destFileText;
            }

            set
            {
                destFileText = value;
            }
        }

        public string DestFormatText
        {
            get
            {
                return destFormatText;
            }

            set
            {
                destFormatText = value;
            }
        }

        public string BrowseButton
        {
            get
            {
                return browseButton;
            }

            set
            {
                browseButton = value;
            }
        }

        public string ConvertButton
        {
            get
            {
                return convertButton;
            }

            set
            {
                convertButton = value;
            }
        }

        public List<string> DestFormats
        {
            get
            {
                return destFormats;
            }

            set
            {
                destFormats = value;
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
