/*
 * Reads the display strings of a self-learning window from an XML file into an
 * XML_UDS_KWP_SelfLearning object. The file is first passed to the decrypt call and is loaded as
 * plain XML only when that call returns false. Values then come from the Function/UDS_KWPForm
 * element, and the key-addressed children of Tips are gathered into a dictionary. There is no
 * writer here; the result is 0 on success or -1 if any step throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_SelfLearning
{
    /// <summary>
    /// Stateless; each call reads the whole file again from path.
    /// </summary>
    public class Parse_XML_UDS_KWP_SelfLearingForm
    {
        /// <summary>
        /// 解析XML_UDS_KWP_SelfLearingForm
        /// </summary>
        /// <param name="path"></param>
        /// <param name="_UDS_KWPForm"></param>
        /// <returns></returns>
        public static int parse_XML_UDS_KWP_SelfLearingForm(String path, out XML_UDS_KWP_SelfLearning _UDS_KWPForm)
        {
            // Created before the try, so on -1 the caller still gets a partly filled object in
            // which the fields after the first missing element stay null.
            _UDS_KWPForm = new XML_UDS_KWP_SelfLearning();
            try
            {
                XDocument xdoc =new XDocument();
              

                //1.初始化xml文档和根节点
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
                {
                    //2.加载Xml文档
                   xdoc = XDocument.Load(path);
                }
                // Every element named below must exist; a missing one makes .Value throw
                // NullReferenceException, which returns -1.
                XElement xmle_func = xdoc.Element("Function").Element("UDS_KWPForm");
                _UDS_KWPForm.FlayoutActionText = xmle_func.Element("FlayoutActionText").Value;
                _UDS_KWPForm.AlertCaptionText = xmle_func.Element("AlertCaptionText").Value;
                _UDS_KWPForm.StartButton = xmle_func.Element("StartButton").Value;
                _UDS_KWPForm.NextStepButton = xmle_func.Element("NextStepButton").Value;
                _UDS_KWPForm.ExitButton = xmle_func.Element("ExitButton").Value;
                _UDS_KWPForm.SaveButton = xmle_func.Element("SaveButton").Value;
                _UDS_KWPForm.DataTableColumn1 = xmle_func.Element("DataTableColumn1").Value;
                _UDS_KWPForm.DataTableColumn2 = xmle_func.Element("DataTableColumn2").Value;
                _UDS_KWPForm.DataTableColumn3 = xmle_func.Element("DataTableColumn3").Value;

                //3.处理提示信息
                IEnumerable<XElement> Elements = from item in xmle_func.Elements("Tips").Elements() select item; //遍历该节点的元素
                // Tips is set only after all plain fields are read, and with no Tips element it
                // ends up as an empty dictionary. A duplicate key, or a child without key, throws
                // and returns -1.
                _UDS_KWPForm.Tips = new Dictionary<string, string>();
                foreach (XElement xmle_item in Elements)
                {
                    _UDS_KWPForm.Tips.Add(xmle_item.Attribute("key").Value.ToString(), xmle_item.Value);
                }

            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
    }
    /// <summary>
    /// Data holder filled by the parser above; new instances start with all fields null, Tips
    /// included.
    /// </summary>
    public class XML_UDS_KWP_SelfLearning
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
        private string startButton;
        public string StartButton
        {
            get { return startButton; }
            set { startButton = value; }
        }
        private string nextStepButton;
        public string NextStepButton
        {
            get { return nextStepButton; }
            set { nextStepButton = value; }
        }
        private string exitButton;
        public string ExitButton
        {
            get { return exitButton; }
            set { exitButton = value; }
        }
        private string saveButton;

        public string SaveButton
        {
            get { return saveButton; }
            set { saveButton = value; }
        }
        private string dataTableColumn1;

        public string DataTableColumn1
        {
            get { return dataTableColumn1; }
            set { dataTableColumn1 = value; }
        }
        private string dataTableColumn2;

        public string DataTableColumn2
        {
            get { return dataTableColumn2; }
            set { dataTableColumn2 = value; }
        }
        private string dataTableColumn3;

        public string DataTableColumn3
        {
            get { return dataTableColumn3; }
            set { dataTableColumn3 = value; }
        }
        private Dictionary<string, string> tips;

        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }

    }
}
