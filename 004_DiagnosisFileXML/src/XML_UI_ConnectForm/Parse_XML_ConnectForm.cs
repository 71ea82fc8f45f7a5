/*
 * Reads the ConnectForm section of an XML file that may be encrypted into an XML_ConnectForm, and
 * writes an XML_ConnectForm's values back into that same section. Both methods first call
 * DiagXMLDecrypt.XMLDecrypt and load the path as plain XML only when it returns false. They then
 * walk Function/ConnectForm, handling twelve text elements plus the children of Tips keyed by
 * their key attribute. The writer encrypts again only a document that arrived through decryption,
 * then overwrites the file. Each method returns 0 on success and -1 when a step throws; the writer
 * also returns -1 when re-encryption fails.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;

namespace DiagnosisFile_XML.XML_UI_ConnectForm
{
    /// <summary>
    /// Holds only static methods and no fields, so no instance is needed and the two methods share
    /// no state between calls.
    /// </summary>
    public class Parse_XML_ConnectForm
    {
        /// <summary>
        /// 解密XMl后将文件解析并公开的方法
        /// </summary>
        /// <param name="path"> XML存储地址 </param>
        /// <param name="ConnectForm"> 将对应XML公布的声明的对象类型XML_ConnectForm </param>
        /// <returns> 返回0位正常解密，返回-1为异常解密</returns>
        public static int parse_XML_ConnectForm(string path, out XML_ConnectForm ConnectForm)
        {
            // The out object is created before the try, so a caller always gets a non-null
            // instance; after a -1 result it may be partly filled with whatever was read before
            // the failing step.
            ConnectForm = new XML_ConnectForm();
            try
            {
                // The empty document is passed by ref to XMLDecrypt; the steps below use whatever
                // doc holds after that call or after the plain load.
                XDocument doc = new XDocument();//需要编码
                //先判断是否是加密的XML
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref doc))
                {
                    // A false result from XMLDecrypt sends the path through an ordinary XML load;
                    // a missing file or malformed markup throws here and ends in -1.
                    doc = XDocument.Load(path);
                }
                // Element returns null for a missing name, so a file without a Function root or a
                // ConnectForm child makes the next access throw NullReferenceException, which the
                // catch turns into -1.
                XElement AssemblyNode = doc.Element("Function").Element("ConnectForm");
                // Every required child is read the same way: an absent element throws and stops
                // the parse, while an empty element yields an empty string.
                ConnectForm.CurrentWIFI = AssemblyNode.Element("CurrentWIFI").Value;
                ConnectForm.SignalStrength = AssemblyNode.Element("SignalStrength").Value;
                ConnectForm.DiagsmartSSIDFlag = AssemblyNode.Element("DiagsmartSSIDFlag").Value;
                ConnectForm.DeviceConnectTitle = AssemblyNode.Element("DeviceConnectTitle").Value;
                ConnectForm.ConnectInstructionTitle = AssemblyNode.Element("ConnectInstructionTitle").Value;
                ConnectForm.ConnectStateTitle = AssemblyNode.Element("ConnectStateTitle").Value;
                ConnectForm.OperationArea = AssemblyNode.Element("OperationArea").Value;
                ConnectForm.AdapterConnectButton = AssemblyNode.Element("AdapterConnectButton").Value;
                ConnectForm.ECUConnectButton = AssemblyNode.Element("ECUConnectButton").Value;
                ConnectForm.DisconnectButton = AssemblyNode.Element("DisconnectButton").Value;
                ConnectForm.Connecting = AssemblyNode.Element("Connecting").Value;
                ConnectForm.AlertCaptionText = AssemblyNode.Element("AlertCaptionText").Value;
                // Takes every child of every Tips element, whatever its tag name; with no Tips
                // element the sequence is empty and Tips stays an empty dictionary.
                IEnumerable<XElement> TipsArray = from item in AssemblyNode.Elements("Tips").Elements() select item;
                ConnectForm.Tips = new Dictionary<string, string>();
                foreach (XElement qq in TipsArray)
                {
                    // Each tip needs a key attribute: a missing one throws NullReferenceException
                    // and a repeated key makes Add throw ArgumentException, so both cases return
                    // -1. For example a child key="A" with text x becomes Tips["A"] = "x".
                    ConnectForm.Tips.Add(qq.Attribute("key").Value.ToString(), qq.Value);
                }
                return 0;
            }
            catch (Exception ex)
            {
                // File, parse and lookup failures all map to the same -1, so the caller cannot
                // tell which one happened.
                return -1;
            }
        }

        /// <summary>
        /// Replaces the text of the existing ConnectForm elements with ConnectForms' values; it
        /// never adds nodes, so every element the parser reads must already be in the file.
        /// </summary>
        public static int set_XML_ConnectForm(string path, XML_ConnectForm ConnectForms)
        {
            XML_ConnectForm ConnectForm = new XML_ConnectForm();
            try
            {
                XDocument doc = new XDocument();//需要编码
                //先判断是否是加密的XML
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref doc);
                // bok records whether the file came in through decryption; it later decides
                // whether the document is encrypted again before saving.
                if (!bok)
                {
                    doc = XDocument.Load(path);
                }
                XElement AssemblyNode = doc.Element("Function").Element("ConnectForm");
                ConnectForm.CurrentWIFI = AssemblyNode.Element("CurrentWIFI").Value;
                // Setting XElement.Value replaces the element's content with the new text; a null
                // property in ConnectForms throws ArgumentNullException and the method returns -1
                // before anything is written.
                AssemblyNode.Element("CurrentWIFI").Value = ConnectForms.CurrentWIFI;
                ConnectForm.SignalStrength = AssemblyNode.Element("SignalStrength").Value;
                AssemblyNode.Element("SignalStrength").Value = ConnectForms.SignalStrength;
                ConnectForm.DiagsmartSSIDFlag = AssemblyNode.Element("DiagsmartSSIDFlag").Value;
                AssemblyNode.Element("DiagsmartSSIDFlag").Value = ConnectForms.DiagsmartSSIDFlag;
                ConnectForm.DeviceConnectTitle = AssemblyNode.Element("DeviceConnectTitle").Value;
                AssemblyNode.Element("DeviceConnectTitle").Value = ConnectForms.DeviceConnectTitle;
                ConnectForm.ConnectInstructionTitle = AssemblyNode.Element("ConnectInstructionTitle").Value;
                AssemblyNode.Element("ConnectInstructionTitle").Value = ConnectForms.ConnectInstructionTitle;
                ConnectForm.ConnectStateTitle = AssemblyNode.Element("ConnectStateTitle").Value;
                AssemblyNode.Element("ConnectStateTitle").Value = ConnectForms.ConnectStateTitle;
                ConnectForm.OperationArea = AssemblyNode.Element("OperationArea").Value;
                AssemblyNode.Element("OperationArea").Value = ConnectForms.OperationArea;
                ConnectForm.AdapterConnectButton = AssemblyNode.Element("AdapterConnectButton").Value;
                AssemblyNode.Element("AdapterConnectButton").Value = ConnectForms.AdapterConnectButton;
                ConnectForm.ECUConnectButton = AssemblyNode.Element("ECUConnectButton").Value;
                AssemblyNode.Element("ECUConnectButton").Value = ConnectForms.ECUConnectButton;
                ConnectForm.DisconnectButton = AssemblyNode.Element("DisconnectButton").Value;
                AssemblyNode.Element("DisconnectButton").Value = ConnectForms.DisconnectButton;
                ConnectForm.Connecting = AssemblyNode.Element("Connecting").Value;
                AssemblyNode.Element("Connecting").Value = ConnectForms.Connecting;
                ConnectForm.AlertCaptionText = AssemblyNode.Element("AlertCaptionText").Value;
                AssemblyNode.Element("AlertCaptionText").Value = ConnectForms.AlertCaptionText;

                // Tips are matched by the key attribute of each file entry, so the file decides
                // which keys are written and extra keys in ConnectForms.Tips are ignored.
                IEnumerable<XElement> TipsArray = from item in AssemblyNode.Elements("Tips").Elements() select item;
                ConnectForm.Tips = new Dictionary<string, string>();
                foreach (XElement qq in TipsArray)
                {
                    ConnectForm.Tips.Add(qq.Attribute("key").Value.ToString(), qq.Value);
                    // The indexer throws KeyNotFoundException when ConnectForms.Tips lacks a key
                    // that the file has, and NullReferenceException when Tips is null, so each key
                    // in the file needs a value.
                    qq.Value = ConnectForms.Tips[qq.Attribute("key").Value.ToString()];
                }
                // Only a decrypted document is encrypted again; if XMLEncrypt reports failure the
                // method returns -1 before Save and the file on disk stays as it was. A plain file
                // is saved as plain XML.
                if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(doc, ref doc))
                {
                    return -1;
                }
                // Save overwrites the file at path and is the only write, so a failure at any
                // earlier step leaves the file unchanged.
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
