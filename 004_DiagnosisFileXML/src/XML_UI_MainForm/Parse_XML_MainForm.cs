/*
 * Reads and writes the MainForm section of an XML file whose root is Function, which may be stored
 * encrypted or as plain XML. Each method first tries DiagXMLDecrypt.XMLDecrypt, falls back to
 * XDocument.Load when that reports false, and remembers which form it found so a write goes back
 * in the same form. parse_XML_MainForm copies the section into an XML_MainForm, set_XML_MainForm
 * overwrites existing elements from one, and SetVersion_XML_MainForm replaces only Version. All
 * three return 0 on success and -1 when any step throws or re-encryption fails.
 */
using DiagEncrypt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_MainForm
{
    public class Parse_XML_MainForm
    {
        public static int parse_XML_MainForm(string path , out XML_MainForm MainForm)
        {
            // The out value is created before the try, so the caller always receives an object;
            // after a failure it holds only the fields read before the failing element.
            MainForm = new XML_MainForm();
            try
            {
                XDocument xmlDocument = new XDocument();
                // The bool tells whether XMLDecrypt produced the document; on false the file is
                // loaded as plain XML, and a failure there throws into the catch.
                bool bo = DiagXMLDecrypt.XMLDecrypt(path, ref xmlDocument);
                if (!bo)
                { xmlDocument = XDocument.Load(path); }
              
               
               // Element returns null for an absent name, so a missing Function, MainForm or child
               // element makes the following .Value access throw NullReferenceException, which the
               // catch turns into -1.
               XElement list = xmlDocument.Element("Function").Element("MainForm");
               MainForm.ChineseName = list.Element("ChineseName").Value;
               MainForm.Version = list.Element("Version").Value;
               MainForm.IconPath = list.Element("IconPath").Value;
               MainForm.LoadingText = list.Element("LoadingText").Value;
               MainForm.DiagnoseFromHereText = list.Element("DiagnoseFromHereText").Value;
               MainForm.UseInstructionText = list.Element("UseInstructionText").Value;
               MainForm.FixHelpText = list.Element("FixHelpText").Value;
               MainForm.FixDirectText = list.Element("FixDirectText").Value;
               MainForm.UserInforText = list.Element("UserInforText").Value;
               MainForm.SystemSetText = list.Element("SystemSetText").Value;
               MainForm.AlertCaptionText = list.Element("AlertCaptionText").Value;
               MainForm.ExpertSystemSetText = list.Element("ExpertSystemSetText").Value;
               MainForm.IntelligentDiagSetText = list.Element("IntelligentDiagSetText").Value;
               MainForm.DataViewSetText = list.Element("DataViewSetText").Value;
               MainForm.ExpertSysPageGroupText = list.Element("ExpertSysPageGroupText").Value;
               // The XML element is DiagHome while the property is DiaghomeText; renaming one side
               // without the other makes this lookup fail and the whole parse return -1.
               MainForm.DiaghomeText = list.Element("DiagHome").Value;
               MainForm.RunningText = list.Element("RunningText").Value;
               MainForm.ItemQueryText= list.Element("ItemQueryText").Value;

               //对话框选项初始化
               var results = from item in list.Elements("Tips").Elements() select item;
               // Each child of every Tips element becomes one entry keyed by its key attribute,
               // with the element text as value; a child without key throws, and a repeated key
               // makes Add throw ArgumentException, so either case fails the whole parse.
               MainForm.Tips= new Dictionary<string, string>();
               foreach (XElement result in results)
               {
                   MainForm.Tips.Add(result.Attribute("key").Value.ToString(),result.Value);
               }

             }
             catch (Exception)
             {
                return -1;
             }
          return 0;
        }

        /// <summary>
        /// XML文件更新
        /// </summary>
        /// <param name="path">XML文件路径</param>
        /// <param name="MainForms">修改后的参数</param>
        /// <returns>返回0成功，返回-1失败</returns>
        public static int set_XML_MainForm(string path, XML_MainForm MainForms)
        {
            XML_MainForm Old_MainForms = new XML_MainForm();
            try
            {
                XDocument xmlDocument = new XDocument();
                bool bo = DiagXMLDecrypt.XMLDecrypt(path, ref xmlDocument);
                if (!bo)
                { xmlDocument = XDocument.Load(path); }

                XElement list = xmlDocument.Element("Function").Element("MainForm");

                // All edits happen in memory and the file is written only at the end, so an
                // exception part way leaves the file on disk unchanged; a null string in MainForms
                // makes the XElement.Value setter throw ArgumentNullException and also ends in -1.
                Old_MainForms.ChineseName = list.Element("ChineseName").Value;
                   list.Element("ChineseName").Value = MainForms.ChineseName;
                Old_MainForms.Version = list.Element("Version").Value;
                   list.Element("Version").Value = MainForms.Version;
                Old_MainForms.IconPath = list.Element("IconPath").Value;
                   list.Element("IconPath").Value = MainForms.IconPath;
                Old_MainForms.LoadingText = list.Element("LoadingText").Value;
                   list.Element("LoadingText").Value = MainForms.LoadingText;
                Old_MainForms.DiagnoseFromHereText = list.Element("DiagnoseFromHereText").Value;
                   list.Element("DiagnoseFromHereText").Value = MainForms.DiagnoseFromHereText;
                Old_MainForms.UseInstructionText = list.Element("UseInstructionText").Value;
                   list.Element("UseInstructionText").Value = MainForms.UseInstructionText;
                Old_MainForms.FixHelpText = list.Element("FixHelpText").Value;
                   list.Element("FixHelpText").Value = MainForms.FixHelpText;
                Old_MainForms.FixDirectText = list.Element("FixDirectText").Value;
                   list.Element("FixDirectText").Value = MainForms.FixDirectText;
                Old_MainForms.UserInforText = list.Element("UserInforText").Value;
                   list.Element("UserInforText").Value = MainForms.UserInforText;
                Old_MainForms.SystemSetText = list.Element("SystemSetText").Value;
                   list.Element("SystemSetText").Value = MainForms.SystemSetText;
                Old_MainForms.AlertCaptionText = list.Element("AlertCaptionText").Value;
                   list.Element("AlertCaptionText").Value = MainForms.AlertCaptionText;
                Old_MainForms.ExpertSystemSetText = list.Element("ExpertSystemSetText").Value;
                   list.Element("ExpertSystemSetText").Value = MainForms.ExpertSystemSetText;
                Old_MainForms.IntelligentDiagSetText = list.Element("IntelligentDiagSetText").Value;
                   list.Element("IntelligentDiagSetText").Value = MainForms.IntelligentDiagSetText;
                Old_MainForms.DataViewSetText = list.Element("DataViewSetText").Value;
                   list.Element("DataViewSetText").Value = MainForms.DataViewSetText;
                   Old_MainForms.ExpertSysPageGroupText = list.Element("ExpertSysPageGroupText").Value;
                   list.Element("ExpertSysPageGroupText").Value = MainForms.ExpertSysPageGroupText;
                   list.Element("DiagHome").Value = MainForms.DiaghomeText;
                   list.Element("RunningText").Value = MainForms.RunningText;
                   list.Element("ItemQueryText").Value = MainForms.ItemQueryText;

                //对话框选项初始化
                   var results = from item in list.Elements("Tips").Elements() select item;
                   // Only tips already in the file are updated: each element's key is looked up in
                   // MainForms.Tips, so a key missing there throws KeyNotFoundException and aborts
                   // before saving, while extra keys in MainForms.Tips are never added as new
                   // elements.
                   Old_MainForms.Tips = new Dictionary<string, string>();
                   foreach (XElement result in results)
                   {
                       Old_MainForms.Tips.Add(result.Attribute("key").Value.ToString(), result.Value);
                       result.Value = MainForms.Tips[result.Attribute("key").Value];
                   }
                   // A file read encrypted is encrypted again before saving, with the same
                   // document as source and target; if that fails, -1 is returned before Save and
                   // the file stays as it was. A plain file is saved as plain XML.
                   if (bo && !DiagXMLDecrypt.XMLEncrypt(xmlDocument, ref xmlDocument))
                   { return -1; }
                   xmlDocument.Save(path);         
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 设置 MainForm 节点 Version 值
        /// </summary>
        /// <param name="path"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public static int SetVersion_XML_MainForm(string path, string version)
        {
            try
            {
                XDocument oldDoc = new XDocument();
                // Uses the same encrypted-or-plain detection as the other methods, so the version
                // is written back in the form the file was found in.
                bool bo = DiagXMLDecrypt.XMLDecrypt(path, ref oldDoc);
                if (!bo)
                { oldDoc = XDocument.Load(path); }

                XElement rootElement = oldDoc.Element("Function").Element("MainForm");
                rootElement.Element("Version").Value = version;

                // Unlike set_XML_MainForm, the encrypted output goes into a separate document, so
                // oldDoc keeps the decrypted content; if XMLEncrypt reports false, nothing is
                // saved.
                XDocument xmlDocument = new XDocument();
                if (bo)
                {
                    if (!DiagXMLDecrypt.XMLEncrypt(oldDoc, ref xmlDocument))
                    {
                        return -1;
                    }
                    xmlDocument.Save(path);
                }
                else
                {
                    oldDoc.Save(path);
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }


    }
 }
