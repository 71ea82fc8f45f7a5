/*
 * Loads an XML form definition and copies its text into an XML_EMASINIRelease object for the
 * release window. The file is first passed to DiagXMLDecrypt.XMLDecrypt, and read as plain XML
 * only when that call returns false. Under Function/Form, fixed child elements fill the string
 * properties, QueryMethods children become an ordered list, and Tips children become a dictionary
 * keyed by their key attribute. Any exception ends the method with -1. The out object is created
 * before the try block, so the caller always receives a non-null object, which may be only partly
 * filled when -1 is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_UI_EMASINIRelease
{
    public class Parse_XML_EMASINIRelease
    {
        /// <summary>
        /// 解析.XML文件中的EMAS发布参数，生成EMAS发布的窗体参数
        /// </summary>
        /// <param name="path">待解析.XML文件路径</param>
        /// <param name="INIReleaseForm">返回EMAS发布的窗体参数</param>
        /// <returns>返回处理结果代码：0，成功；-1，失败</returns>
        public static int parse_XML_EMASINIReleaseForm(string path, out XML_EMASINIRelease INIReleaseForm)
        {
            //初始化对象，返回对象
            INIReleaseForm = new XML_EMASINIRelease();

            // A missing Function, Form or named child makes Element return null, so reading Value
            // throws and the catch below returns -1; properties assigned before that point keep
            // their values.
            try
            {
                // define XDocument doc
                XDocument docToLoad = new XDocument();

                // Judge if the xml file has been encrypted? decrypt it
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref docToLoad))
                {
                    // Reached only when decryption reports failure; XDocument.Load throws on a
                    // missing file or malformed XML, which also leads to -1.
                    docToLoad = XDocument.Load(path);
                }

                //Load xml
                XElement INIReleaseElem = (XElement)docToLoad.Element("Function").Element("Form");

                //添加表单标题到字符串
                INIReleaseForm.AlertCaptionText = INIReleaseElem.Element("AlertCaptionText").Value;

                //添加按钮文本到字符串
                INIReleaseForm.ReleaseButton = INIReleaseElem.Element("ReleaseButton").Value;
                INIReleaseForm.RecycleButton = INIReleaseElem.Element("RecycleButton").Value;
                INIReleaseForm.QueryButton = INIReleaseElem.Element("QueryButton").Value;

                //添加标签文本到字符串
                INIReleaseForm.ReleaseTimesText = INIReleaseElem.Element("ReleaseTimesText").Value;
                INIReleaseForm.UserNameText = INIReleaseElem.Element("UserNameText").Value;
                INIReleaseForm.EngineNumText = INIReleaseElem.Element("EngineNumText").Value;
                INIReleaseForm.OrderNumText = INIReleaseElem.Element("OrderNumText").Value;
                INIReleaseForm.VersionChooseText = INIReleaseElem.Element("VersionChooseText").Value;
                INIReleaseForm.QueryMethodChoose = INIReleaseElem.Element("QueryMethodChoose").Value;
                INIReleaseForm.ChooseText = INIReleaseElem.Element("ChooseText").Value;
                INIReleaseForm.DataVersionText = INIReleaseElem.Element("DataVersionText").Value;
                INIReleaseForm.DataFileNameText = INIReleaseElem.Element("DataFileNameText").Value;
                INIReleaseForm.DataIDText = INIReleaseElem.Element("DataIDText").Value;
                INIReleaseForm.CreatorText = INIReleaseElem.Element("CreatorText").Value;
                INIReleaseForm.CreateTimeText = INIReleaseElem.Element("CreateTimeText").Value;
                INIReleaseForm.DataDescriptText = INIReleaseElem.Element("DataDescriptText").Value;
                INIReleaseForm.DataCommentText = INIReleaseElem.Element("DataCommentText").Value;

                //添加查询方式
                INIReleaseForm.QueryMethods = new List<string>();
                // Elements("QueryMethods").Elements() returns the children of every QueryMethods
                // element in document order, and returns nothing when the element is absent, so
                // the list stays empty instead of failing; for example
                // <QueryMethods><M>A</M><M>B</M></QueryMethods> gives ["A","B"].
                IEnumerable<XElement> xSelectContent = from item in INIReleaseElem.Elements("QueryMethods").Elements()
                                                       select item;
                foreach (XElement item in xSelectContent)
                {
                    XElement itemTemp = item;
                    INIReleaseForm.QueryMethods.Add(itemTemp.Value);
                }

                //添加INI提示信息
                xSelectContent = from item in INIReleaseElem.Elements("Tips").Elements()
                                 select item;
                INIReleaseForm.Tips = new Dictionary<string, string>();
                foreach (XElement item in xSelectContent)
                {
                    XElement itemTemp = item;
                    // Dictionary.Add throws on a repeated key, and a Tips child without a key
                    // attribute throws on Attribute(...).Value; either one returns -1 and leaves
                    // Tips partly filled.
                    INIReleaseForm.Tips.Add(itemTemp.Attribute("key").Value.ToString(), itemTemp.Value);
                }
            }
            catch (Exception)
            {
                // The exception itself is discarded, so the caller learns only that some step
                // failed, not which one.
                return -1;
            }
            return 0;
        }
    }
}
