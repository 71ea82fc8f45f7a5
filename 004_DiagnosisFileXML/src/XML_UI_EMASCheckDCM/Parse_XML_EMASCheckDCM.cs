/*
 * Loads the Function/Form section of an XML file that may be encrypted into a new
 * XML_EMASCheckDCM. XMLDecrypt is tried first, and the path is read as plain XML only when it
 * returns false. Then seven text elements, the ordered QueryMethods entries and the keyed Tips
 * entries are copied. The result is 0 on success and -1 if any step throws.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;

namespace DiagnosisFile_XML.XML_UI_EMASCheckDCM
{
    public class Parse_XML_EMASCheckDCM
    {
        public static int parse_XML_EMASCheckDCMForm(string path, out XML_EMASCheckDCM CheckDCMFormm)
        {
            // Created before the try, so the caller gets a non-null object even when -1 is
            // returned, possibly only partly filled.
            CheckDCMFormm = new XML_EMASCheckDCM();
            try
            {
                XDocument doc = new XDocument();//需要编码
                //先判断是否是加密的XML
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref doc))
                {
                    doc = XDocument.Load(path);
                }
                // This reads the Form child of Function, so a file lacking it, or lacking any of
                // the seven text elements, throws and returns -1.
                XElement AssemblyNode = doc.Element("Function").Element("Form");
                CheckDCMFormm.AlertCaptionText = AssemblyNode.Element("AlertCaptionText").Value;
                CheckDCMFormm.QueryButton = AssemblyNode.Element("QueryButton").Value;
                CheckDCMFormm.QueryMethodChoose = AssemblyNode.Element("QueryMethodChoose").Value;
                CheckDCMFormm.FileNameText = AssemblyNode.Element("FileNameText").Value;
                CheckDCMFormm.VersionText = AssemblyNode.Element("VersionText").Value;
                CheckDCMFormm.FileDescriptionText = AssemblyNode.Element("FileDescriptionText").Value;
                CheckDCMFormm.CommentText = AssemblyNode.Element("CommentText").Value;

                // The list follows the document order of all children of QueryMethods, whatever
                // their names, and keeps duplicates; with no QueryMethods element it stays empty.
                IEnumerable<XElement> ItemOptionsArray = from item in AssemblyNode.Elements("QueryMethods").Elements() select item;
                CheckDCMFormm.QueryMethods = new List<string>();
                foreach (XElement qq in ItemOptionsArray)
                {
                    CheckDCMFormm.QueryMethods.Add(qq.Value);
                }

                IEnumerable<XElement> TipsArray = from item in AssemblyNode.Elements("Tips").Elements() select item;
                CheckDCMFormm.Tips = new Dictionary<string, string>();
                foreach (XElement qq in TipsArray)
                {
                    // A missing key attribute or a repeated key throws and returns -1.
                    CheckDCMFormm.Tips.Add(qq.Attribute("key").Value.ToString(), qq.Value);
                }

                return 0;
            }
            catch (Exception ex)
            {
                return -1;
            }
        }
    }
}
