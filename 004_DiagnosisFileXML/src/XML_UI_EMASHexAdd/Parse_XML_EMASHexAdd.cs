/*
 * Reads the labels for a hex-file add form from an XML file into an XML_EMASHexAdd object, taking
 * them from under a Function/Form element. The one method first tries the decrypt call on the path
 * and, if that reports failure, loads the file as plain XML. It copies each named child element's
 * text into the property of the same name. QueryMethods children become a list in document order,
 * and Tips children become a dictionary keyed by their key attribute. Any exception ends the call
 * with -1; otherwise it returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_EMASHexAdd
{
    public class Parse_XML_EMASHexAdd
    {
        /// <summary>
        /// 解析对应的XMl文件
        /// </summary>
        /// <param name="path">文件的路径</param>
        /// <param name="HexAddForm">XML文件对象</param>
        /// <returns></returns>
        public static int parse_XML_EMASHexAddForm(string path, out XML_EMASHexAdd HexAddForm)
        {
            // The out object is created before the try, so callers always get a non-null instance.
            // After a -1 return it holds only the fields assigned before the failing step, and the
            // rest stay null.
            HexAddForm = new XML_EMASHexAdd();
            try
            {
                XDocument doc = new XDocument();
                // The decrypt call fills doc through the ref parameter. A false result falls back
                // to reading the path as unencrypted XML, and an exception from that load also
                // leads to -1.
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref doc))
                {
                    doc = XDocument.Load(path);
                }
                // Element returns null for a missing element, so a file without a Function root or
                // a Form child throws NullReferenceException here and the method returns -1.
                XElement FormElement = doc.Element("Function").Element("Form");
                // Every label element below is required, because .Value on a missing element
                // throws and aborts the whole parse. Adding a property here therefore means each
                // XML file read by this method must gain the matching element.
                HexAddForm.AlertCaptionText = FormElement.Element("AlertCaptionText").Value;
                //新添加的字段
                HexAddForm.HexQueryButton = FormElement.Element("HexQueryButton").Value;
                HexAddForm.HexUploadButton = FormElement.Element("HexUploadButton").Value;
                HexAddForm.HexDownloadButton = FormElement.Element("HexDownloadButton").Value;
                HexAddForm.AddTimeSpanText = FormElement.Element("AddTimeSpanText").Value;
                HexAddForm.QueryMethodSelectionText = FormElement.Element("QueryMethodSelectionText").Value;
                HexAddForm.RefreshButton = FormElement.Element("RefreshButton").Value;
                HexAddForm.ChangeButton = FormElement.Element("ChangeButton").Value;
                HexAddForm.DeleteButton = FormElement.Element("DeleteButton").Value;
                HexAddForm.DownloadButton = FormElement.Element("DownloadButton").Value;
                HexAddForm.BrowseFileButton = FormElement.Element("BrowseFileButton").Value;
                HexAddForm.FileNameText = FormElement.Element("FileNameText").Value;
                HexAddForm.DataCommentText = FormElement.Element("DataCommentText").Value;
                HexAddForm.HexCreateTimeText = FormElement.Element("HexCreateTimeText").Value;
                HexAddForm.GRPNumberText = FormElement.Element("GRPNumberText").Value;
                HexAddForm.AddButton = FormElement.Element("AddButton").Value;
                HexAddForm.UploadButton = FormElement.Element("UploadButton").Value;
                HexAddForm.ChooseText = FormElement.Element("ChooseText").Value;
                HexAddForm.EngineNumberText = FormElement.Element("EngineNumberText").Value;
                HexAddForm.ActEngineNumberText = FormElement.Element("ActEngineNumberText").Value;
                HexAddForm.ItemNumberText = FormElement.Element("ItemNumberText").Value;
                HexAddForm.ECUDataText = FormElement.Element("ECUDataText").Value;
                HexAddForm.VersionText = FormElement.Element("VersionText").Value;
                HexAddForm.DataMakeDateText = FormElement.Element("DataMakeDateText").Value;
                HexAddForm.DataSourceText = FormElement.Element("DataSourceText").Value;
                HexAddForm.AddDateText = FormElement.Element("AddDateText").Value;
                HexAddForm.AddOperatorText = FormElement.Element("AddOperatorText").Value;
                HexAddForm.HexCommentText = FormElement.Element("HexCommentText").Value;
                HexAddForm.AllFileText = FormElement.Element("AllFileText").Value;
                HexAddForm.WarmRemindText = FormElement.Element("WarmRemindText").Value;
                HexAddForm.FillInforText = FormElement.Element("FillInforText").Value;
                HexAddForm.OKButtonText = FormElement.Element("OKButtonText").Value;
                HexAddForm.CancelButtonText = FormElement.Element("CancelButtonText").Value;
                //"导入文件"按钮上的文字  "下载模板"按钮上的文字 
                HexAddForm.ImportFileButtonText = FormElement.Element("ImportFileButtonText").Value;
                HexAddForm.DownloadTemplateButtonText = FormElement.Element("DownloadTemplateButtonText").Value;
                //在导入文件，我们不会再填写表单了，提示框上面的文字：请完全填入表格信息栏再点击上传按钮 
                HexAddForm.WarmRemindInsertInforText = FormElement.Element("WarmRemindInsertInforText").Value;
                //"生产厂家"文本框上面的文字 ;售后服务单位 消息框上面的文字  上传数据前同步过程   上传养系 其他 文字栏
                HexAddForm.FactoryNameText = FormElement.Element("FactoryNameText").Value;
                HexAddForm.ServiceObjectText = FormElement.Element("ServiceObjectText").Value;
                HexAddForm.UploadFactoryText = FormElement.Element("UploadFactoryText").Value;
                HexAddForm.UploadReasonText = FormElement.Element("UploadReasonText").Value;
                HexAddForm.OtherText = FormElement.Element("OtherText").Value;
                //更新-添加字段
                HexAddForm.AllChooseText = FormElement.Element("AllChooseText").Value;
                HexAddForm.AllHostFactoryText = FormElement.Element("AllHostFactoryText").Value;
                HexAddForm.RecordQueryText = FormElement.Element("RecordQueryText").Value;
                HexAddForm.StartTimeText = FormElement.Element("StartTimeText").Value;
                HexAddForm.EndTimeText = FormElement.Element("EndTimeText").Value;
                HexAddForm.ExportButton = FormElement.Element("ExportButton").Value;
                HexAddForm.QueryButton = FormElement.Element("QueryButton").Value;
                //字段填写结束
                HexAddForm.QueryMethods = new List<string>();
                // Only the direct children of QueryMethods are read, in document order. If
                // QueryMethods is absent, the sequence is empty and the list stays empty instead
                // of failing.
                var subs = from item in FormElement.Elements("QueryMethods").Elements()
                           select item;

                foreach (var sub in subs)
                {
                    HexAddForm.QueryMethods.Add(sub.Value);
                }

                // The query is deferred and runs only in the foreach below, after the dictionary
                // has been created.
                subs = from item in FormElement.Elements("Tips").Elements()
                       select item;
                HexAddForm.Tips = new Dictionary<string, string>();
                foreach (var sub in subs)
                {
                    // Each Tips child needs a key attribute. A missing attribute throws
                    // NullReferenceException and a repeated key makes Dictionary.Add throw
                    // ArgumentException, so either case returns -1; for example, two children with
                    // key="a" fail on the second Add.
                    HexAddForm.Tips.Add(sub.Attribute("key").Value.ToString(), sub.Value);
                }

            }
            catch (Exception)
            {
                // All exception types collapse into -1, so a caller cannot tell a missing file
                // from a missing element or a duplicate tip key.
                return -1;
            }
            return 0;
        }

    }
}
