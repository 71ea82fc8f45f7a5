/*
 * Reads a main-form XML file into an XML_EMASMainForm and reports success as 0 and any failure as
 * -1. The file is first handed to DiagXMLDecrypt; if that does not succeed, it is loaded again as
 * plain XML from the same path. The texts come from the children of Function/MainForm, and the
 * tips come from every child of its Tips elements. Any exception while reading ends the parse with
 * -1.
 */
using DiagnosisFile_XML.XML_UI_EMASMainPage;
using DiagEncrypt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_EMASQueryFlashHis
{
    public class Parse_XML_EMASMainForm
    {
        /// <summary> 
        ///解析XML_EMASMainForm界面文件
        /// </summary>
        public static int parse_XML_MainForm(string path,out XML_EMASMainForm MainForm)
        {
            // The result is created before the try block, so the out parameter is set even when -1
            // is returned, and it keeps whatever values were read before the failure.
            MainForm = new XML_EMASMainForm();
            //读取文件验证是否加密
            try
            {
                XDocument xdoc = new XDocument();
                // A false result from decryption is treated as "not encrypted", and the path is
                // loaded again as ordinary XML.
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
                {
                    xdoc = XDocument.Load(path);
                }

                // Element returns null for a missing element, so a missing Function, MainForm or
                // named child makes the next .Value throw, which is caught and turned into -1.
                // Each of the 25 named children is therefore required.
                XElement EMASMainForm = xdoc.Element("Function").Element("MainForm");
                MainForm.ChineseName = EMASMainForm.Element("ChineseName").Value;
                MainForm.Version = EMASMainForm.Element("Version").Value;
                MainForm.IconPath = EMASMainForm.Element("IconPath").Value;
                MainForm.LoadingText = EMASMainForm.Element("LoadingText").Value;
                MainForm.SystemConfigText = EMASMainForm.Element("SystemConfigText").Value;
                MainForm.ChangeCodeText = EMASMainForm.Element("ChangeCodeText").Value;
                MainForm.ChangeUserText = EMASMainForm.Element("ChangeUserText").Value;
                MainForm.ExitText = EMASMainForm.Element("ExitText").Value;

                MainForm.Title1Text = EMASMainForm.Element("Title1Text").Value;
                MainForm.Title2Text = EMASMainForm.Element("Title2Text").Value;
                MainForm.Title3Text = EMASMainForm.Element("Title3Text").Value;
                MainForm.Title4Text = EMASMainForm.Element("Title4Text").Value;
                MainForm.Title5Text = EMASMainForm.Element("Title5Text").Value;
                MainForm.Title6Text = EMASMainForm.Element("Title6Text").Value;
                MainForm.Title7Text = EMASMainForm.Element("Title7Text").Value;
                MainForm.Title8Text = EMASMainForm.Element("Title8Text").Value;
                MainForm.Title9Text = EMASMainForm.Element("Title9Text").Value;
                MainForm.Title10Text = EMASMainForm.Element("Title10Text").Value;
                MainForm.Title11Text = EMASMainForm.Element("Title11Text").Value;
                MainForm.Title12Text = EMASMainForm.Element("Title12Text").Value;
                MainForm.Title13Text = EMASMainForm.Element("Title13Text").Value;
                MainForm.Title14Text = EMASMainForm.Element("Title14Text").Value;
                MainForm.Title15Text = EMASMainForm.Element("Title15Text").Value;
                MainForm.Title16Text = EMASMainForm.Element("Title16Text").Value;
                MainForm.Title17Text = EMASMainForm.Element("Title17Text").Value;

                // Every child of each Tips element becomes an entry, whatever the child's element
                // name.
                var elements = from item in EMASMainForm.Elements("Tips").Elements() select item;
                MainForm.Tips = new Dictionary<String, String>();
                foreach (XElement element in elements)
                {
                    // A tip without a key attribute throws, and a repeated key makes Add throw.
                    // Either case returns -1; for example, two tips both keyed "a" fail the whole
                    // parse.
                    MainForm.Tips.Add(element.Attribute("key").Value.ToString(),element.Value);
                }
            }
            catch (Exception)
            {
                //状态返回
                return -1;
            }
            return 0;
        }
    }
}
