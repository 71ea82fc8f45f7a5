/*
 * Reads and updates the labels and keyed tip texts of the 15031 form, kept under
 * Function/_15031Form in an XML file that may be encrypted. Both methods load the file the same
 * way and return -1 on any exception instead of throwing. The update walks the tips already in the
 * file and looks each one up by key in the caller's dictionary, so the file decides which tips
 * exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_15031Form
{
    public class Parse_XML_15031Form
    {
        /// <summary>
        /// 读XML文件，解析15031诊断的Function配置
        /// </summary>
        public static int parse_XML_15031Form(string path,out XML_15031Form _15031Form)
        {
            // Created before the try, so when -1 is returned the caller may get a partly filled
            // object.
            _15031Form = new XML_15031Form();
            try
            {
                XDocument xDoc = new XDocument();//加载文档
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xDoc))//文件解密失败
                    xDoc = XDocument.Load(path);//加载可能存在的明文文件
                // Both Function and _15031Form must exist; otherwise the null result throws and
                // the method returns -1.
                XElement rootElement = xDoc.Element("Function").Element("_15031Form");//读取文档Function-15031Form子级节点
                
                _15031Form.FlayoutActionText = rootElement.Element("FlayoutActionText").Value;
                _15031Form.AlertCaptionText = rootElement.Element("AlertCaptionText").Value;
                _15031Form.ReadButton = rootElement.Element("ReadButton").Value;
                _15031Form.ClearButton = rootElement.Element("ClearButton").Value;
                _15031Form.StartWatchButton = rootElement.Element("StartWatchButton").Value;
                _15031Form.StopWatchButton = rootElement.Element("StopWatchButton").Value;

                // Every child of Tips needs a key attribute; a missing one throws and the method
                // returns -1.
                IEnumerable<XElement> seriesNameEle = from item in rootElement.Elements("Tips").Elements() select item;

                _15031Form.Tips = new Dictionary<string, string>();

                foreach (XElement i in seriesNameEle)
                {
                    // A duplicate key makes Add throw, so the whole read fails.
                    _15031Form.Tips.Add(i.Attribute("key").Value.ToString(), i.Value);
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// UM界面修改完后通过此方法写进XML文件
        /// </summary>
        public static int set_XML_15031Form(string path, XML_15031Form _15031Forms)
        {
            XML_15031Form Forms = new XML_15031Form();//设置缓存
            try
            {
                XDocument xDoc = new XDocument();//加载文档
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xDoc);
                if (!bok)//文件解密失败
                    xDoc = XDocument.Load(path);//加载可能存在的明文文件
                //读取文档Function-15031Form子级节点   
                XElement rootElement = xDoc.Element("Function").Element("_15031Form");

                Forms.FlayoutActionText = rootElement.Element("FlayoutActionText").Value;
                    rootElement.Element("FlayoutActionText").Value = _15031Forms.FlayoutActionText;
                Forms.AlertCaptionText = rootElement.Element("AlertCaptionText").Value;
                rootElement.Element("AlertCaptionText").Value = _15031Forms.AlertCaptionText;
                Forms.ReadButton = rootElement.Element("ReadButton").Value;
                rootElement.Element("ReadButton").Value = _15031Forms.ReadButton;
                Forms.ClearButton = rootElement.Element("ClearButton").Value;
                rootElement.Element("ClearButton").Value = _15031Forms.ClearButton;
                Forms.StartWatchButton = rootElement.Element("StartWatchButton").Value;
                rootElement.Element("StartWatchButton").Value = _15031Forms.StartWatchButton;
                Forms.StopWatchButton = rootElement.Element("StopWatchButton").Value;
                rootElement.Element("StopWatchButton").Value = _15031Forms.StopWatchButton;

                IEnumerable<XElement> seriesNameEle = from item in rootElement.Elements("Tips").Elements() select item;

                Forms.Tips = new Dictionary<string, string>();

                foreach (XElement i in seriesNameEle)
                {
                    Forms.Tips.Add(i.Attribute("key").Value.ToString(), i.Value);
                    // Each key found in the file must exist in _15031Forms.Tips; otherwise
                    // KeyNotFoundException makes the method return -1 before saving. Keys that
                    // exist only in the caller's dictionary are not added to the file.
                    i.Value = _15031Forms.Tips[i.Attribute("key").Value.ToString()];
                }
                // Only a file that was read encrypted is encrypted again, so a plain file is saved
                // as plain text. An encryption failure returns -1 without writing.
                if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xDoc, ref xDoc))
                {
                    return -1;
                }
                // An exception before this line leaves the file on disk unchanged.
                xDoc.Save(path);
                
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }


    }
}
