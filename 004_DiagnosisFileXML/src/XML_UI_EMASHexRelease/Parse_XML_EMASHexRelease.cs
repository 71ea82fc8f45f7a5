/*
 * Reads the labels for a calibration release form from an XML file into an XML_EMASHexRelease
 * object, taking them from under Function/Form. Decryption is tried first, with a plain XML load
 * as fallback. Each named child's text is then copied to its property, QueryMethods children
 * become an ordered list, and Tips children become a dictionary keyed by their key attribute. The
 * call returns 0 when every step succeeds and -1 on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_EMASHexRelease
{
    public class Parse_XML_EMASHexRelease
    {
        /// <summary>
        /// 解析对应的XMl文件
        /// </summary>
        /// <param name="path">文件的路径</param>
        /// <param name="HexReleaseForm">XML文件对象</param>
        /// <returns></returns>
        public static int parse_XML_EMASHexReleaseForm(string path, out XML_EMASHexRelease HexReleaseForm)
        {
            // The object is assigned before the try, so the out parameter is set on every path.
            // After a -1 return it is only partly filled.
            HexReleaseForm = new XML_EMASHexRelease();
            try
            {
                //将XMl文件解密
                XDocument doc = new XDocument();
                // If the decrypt call returns false, the file is read as plain XML; an exception
                // from either path yields -1.
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref doc))
                {
                    doc = XDocument.Load(path);
                }

                // A missing Function or Form element makes Element return null, and the next
                // member access throws, giving -1.
                XElement FormElement = doc.Element("Function").Element("Form");
                // Each of these elements must exist, since .Value on a missing element throws and
                // stops the parse. Element names are matched case-sensitively, so a name in the
                // file must match the string here exactly.
                HexReleaseForm.AlertCaptionText = FormElement.Element("AlertCaptionText").Value;
                HexReleaseForm.ReleaseButton = FormElement.Element("ReleaseButton").Value;
                HexReleaseForm.RecycleButton = FormElement.Element("RecycleButton").Value;
                HexReleaseForm.AddButton = FormElement.Element("AddButton").Value;
                HexReleaseForm.EconomicButton = FormElement.Element("EconomicButton").Value;
                HexReleaseForm.VersionQueryButton = FormElement.Element("VersionQueryButton").Value;
                HexReleaseForm.QueryButton = FormElement.Element("QueryButton").Value;
                HexReleaseForm.ParameterConfigButton = FormElement.Element("ParameterConfigButton").Value;
                HexReleaseForm.AllAreaText = FormElement.Element("AllAreaText").Value;
                HexReleaseForm.DataAreaText = FormElement.Element("DataAreaText").Value;
                HexReleaseForm.ReleaseTimesText = FormElement.Element("ReleaseTimesText").Value;
                HexReleaseForm.UserNameText = FormElement.Element("UserNameText").Value;
                HexReleaseForm.EngineNumText = FormElement.Element("EngineNumText").Value;
                HexReleaseForm.OrderNumText = FormElement.Element("OrderNumText").Value;
                HexReleaseForm.ECUDataVersionText = FormElement.Element("ECUDataVersionText").Value;
                HexReleaseForm.QueryMethodChoose = FormElement.Element("QueryMethodChoose").Value;
                HexReleaseForm.ChooseText = FormElement.Element("ChooseText").Value;
                HexReleaseForm.ActEngineNumText = FormElement.Element("ActEngineNumText").Value;
                HexReleaseForm.ECUDataText = FormElement.Element("ECUDataText").Value;
                HexReleaseForm.DataVersionText = FormElement.Element("DataVersionText").Value;
                HexReleaseForm.DataIDText = FormElement.Element("DataIDText").Value;
                HexReleaseForm.CreateTimeText = FormElement.Element("CreateTimeText").Value;
                HexReleaseForm.DataSourceText = FormElement.Element("DataSourceText").Value;
                HexReleaseForm.DataCommentText = FormElement.Element("DataCommentText").Value;
                HexReleaseForm.RefreshButton = FormElement.Element("RefreshButton").Value;
                HexReleaseForm.OKButton = FormElement.Element("OKButton").Value;
                HexReleaseForm.CancleButton = FormElement.Element("CancleButton").Value;
                HexReleaseForm.AllChooseText = FormElement.Element("AllChooseText").Value;
                HexReleaseForm.UploadText = FormElement.Element("UploadText").Value;
                HexReleaseForm.CalibrateText = FormElement.Element("CalibrateText").Value;
                HexReleaseForm.ParameterNameText = FormElement.Element("ParameterNameText").Value;
                HexReleaseForm.TypeOperationText = FormElement.Element("TypeOperationText").Value;
                HexReleaseForm.ValueText = FormElement.Element("ValueText").Value;
                HexReleaseForm.ParameterDescriptionText = FormElement.Element("ParameterDescriptionText").Value;
                HexReleaseForm.RemindText = FormElement.Element("RemindText").Value;
                HexReleaseForm.VehicleInforManageText = FormElement.Element("VehicleInforManageText").Value;
                // The list is created even when the QueryMethods element is missing, in which case
                // it stays empty.
                HexReleaseForm.QueryMethods = new List<string>();
                //查询方式
                var subs = from item in FormElement.Elements("QueryMethods").Elements()
                           select item;

                foreach (var sub in subs)
                {
                    HexReleaseForm.QueryMethods.Add(sub.Value);
                }
                //操作提示栏
                subs = from item in FormElement.Elements("Tips").Elements()
                       select item;
                // Tips children are added in document order. A child without a key attribute, or
                // with a key already used, throws and the method returns -1.
                HexReleaseForm.Tips = new Dictionary<string, string>();
                foreach (var sub in subs)
                {
                    HexReleaseForm.Tips.Add(sub.Attribute("key").Value.ToString(), sub.Value);
                }

            }
            catch (Exception)
            {
                // The return code is the only failure signal; no exception detail reaches the
                // caller.
                return -1;
            }
            return 0;
        }

    }
}
