/*
 * Reads and writes the Function/ConnectForm section of an XML file that may be encrypted, using
 * XML_WIFIChooseForm. The tag name is the one XML_ConnectForm uses, but the set of children
 * differs: ten text elements plus Tips. Both methods try XMLDecrypt first and load plain XML only
 * when it returns false. The writer replaces existing text and re-encrypts a decrypted document
 * before overwriting the file. Each returns 0 on success and -1 on any exception; the writer also
 * returns -1 if re-encryption fails.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;

namespace DiagnosisFile_XML.XML_UI_WIFIChooseForm
{
    public class Parse_XML_WIFIChooseForm
    {
        /// <summary>
        /// 解密XMl后将文件解析并公开的方法
        /// </summary>
        /// <param name="path"> XML存储地址 </param>
        /// <param name="ConnectForm"> 将对应XML公布的声明的对象类型XML_WIFIChooseForm </param>
        /// <returns> 返回0位正常解密，返回-1为异常解密</returns>
        public static int parse_XML_WIFIChooseForm(string path, out XML_WIFIChooseForm ConnectForm)
        {
            // Created before the try, so the caller always gets an object; after -1 it may be only
            // partly filled.
            ConnectForm = new XML_WIFIChooseForm();
            try
            {
                XDocument doc = new XDocument();//需要编码
                //先判断是否是加密的XML
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref doc))
                {
                    doc = XDocument.Load(path);
                }
                // A missing Function root or ConnectForm child makes the next access throw, which
                // ends in -1.
                XElement AssemblyNode = doc.Element("Function").Element("ConnectForm");
                // An absent element throws and stops the parse, while an empty element yields an
                // empty string.
                ConnectForm.AlertCaptionText = AssemblyNode.Element("AlertCaptionText").Value;
                ConnectForm.CurrentWIFI = AssemblyNode.Element("CurrentWIFI").Value;
                ConnectForm.SignalStrength = AssemblyNode.Element("SignalStrength").Value;
                ConnectForm.DiagsmartSSIDFlag = AssemblyNode.Element("DiagsmartSSIDFlag").Value;
                ConnectForm.DeviceConnectTitle = AssemblyNode.Element("DeviceConnectTitle").Value;
                ConnectForm.Signal = AssemblyNode.Element("Signal").Value;
                ConnectForm.KeepButton = AssemblyNode.Element("KeepButton").Value;
                ConnectForm.ConnectButton = AssemblyNode.Element("ConnectButton").Value;
                ConnectForm.CancelButton = AssemblyNode.Element("CancelButton").Value;
                ConnectForm.RefreshButton = AssemblyNode.Element("RefreshButton").Value;

                // Takes every child of every Tips element; with no Tips element the dictionary
                // stays empty.
                IEnumerable<XElement> TipsArray = from item in AssemblyNode.Elements("Tips").Elements() select item;
                ConnectForm.Tips = new Dictionary<string, string>();
                foreach (XElement qq in TipsArray)
                {
                    // A missing key attribute or a repeated key throws and returns -1.
                    ConnectForm.Tips.Add(qq.Attribute("key").Value.ToString(), qq.Value);
                }
                return 0;
            }
            catch (Exception ex)
            {
                return -1;
            }
        }

        /// <summary>
        /// Writes ConnectForms' ten texts and its tips into elements that must already exist; it
        /// never adds nodes.
        /// </summary>
        public static int set_XML_WIFIChooseForm(string path, XML_WIFIChooseForm ConnectForms)
        {
            XML_WIFIChooseForm ConnectForm = new XML_WIFIChooseForm();
            try
            {
                XDocument doc = new XDocument();//需要编码
                //先判断是否是加密的XML
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref doc);
                // bok records whether the file was decrypted, which decides below whether it is
                // encrypted again.
                if (!bok)
                {
                    doc = XDocument.Load(path);
                }
                XElement AssemblyNode = doc.Element("Function").Element("ConnectForm");
                ConnectForm.AlertCaptionText = AssemblyNode.Element("AlertCaptionText").Value;
                // A null property in ConnectForms makes the Value setter throw
                // ArgumentNullException, and the method returns -1 before anything is saved.
                AssemblyNode.Element("AlertCaptionText").Value = ConnectForms.AlertCaptionText;
                ConnectForm.CurrentWIFI = AssemblyNode.Element("CurrentWIFI").Value;
                AssemblyNode.Element("CurrentWIFI").Value = ConnectForms.CurrentWIFI;
                ConnectForm.SignalStrength = AssemblyNode.Element("SignalStrength").Value;
                AssemblyNode.Element("SignalStrength").Value = ConnectForms.SignalStrength;
                ConnectForm.DiagsmartSSIDFlag = AssemblyNode.Element("DiagsmartSSIDFlag").Value;
                AssemblyNode.Element("DiagsmartSSIDFlag").Value = ConnectForms.DiagsmartSSIDFlag;
                ConnectForm.DeviceConnectTitle = AssemblyNode.Element("DeviceConnectTitle").Value;
                AssemblyNode.Element("DeviceConnectTitle").Value = ConnectForms.DeviceConnectTitle;
                ConnectForm.Signal = AssemblyNode.Element("Signal").Value;
                AssemblyNode.Element("Signal").Value = ConnectForms.Signal;
                ConnectForm.KeepButton = AssemblyNode.Element("KeepButton").Value;
                AssemblyNode.Element("KeepButton").Value = ConnectForms.KeepButton;
                ConnectForm.ConnectButton = AssemblyNode.Element("ConnectButton").Value;
                AssemblyNode.Element("ConnectButton").Value = ConnectForms.ConnectButton;
                ConnectForm.CancelButton = AssemblyNode.Element("CancelButton").Value;
                AssemblyNode.Element("CancelButton").Value = ConnectForms.CancelButton;
                ConnectForm.RefreshButton = AssemblyNode.Element("RefreshButton").Value;
                AssemblyNode.Element("RefreshButton").Value = ConnectForms.RefreshButton;
                

                // The file decides which tip keys are written; keys found only in
                // ConnectForms.Tips are ignored.
                IEnumerable<XElement> TipsArray = from item in AssemblyNode.Elements("Tips").Elements() select item;
                ConnectForm.Tips = new Dictionary<string, string>();
                foreach (XElement qq in TipsArray)
                {
                    ConnectForm.Tips.Add(qq.Attribute("key").Value.ToString(), qq.Value);
                    // A file key absent from ConnectForms.Tips throws KeyNotFoundException, and a
                    // null Tips throws NullReferenceException; both return -1 with the file
                    // unchanged.
                    qq.Value = ConnectForms.Tips[qq.Attribute("key").Value.ToString()];
                }
                // A plain file is saved plain; a decrypted one is encrypted again, and a failed
                // encryption returns -1 without saving.
                if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(doc, ref doc))
                {
                    return -1;
                }
                // The only write: it overwrites path, so any earlier failure leaves the file as it
                // was.
                doc.Save(path);
                return 0;
            }
            catch (Exception ex)
            {
                return -1;
            }
        }
    }
}
