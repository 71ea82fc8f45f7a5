/*
 * Loads the Function/QueryForm section of an XML file that may be encrypted into a new
 * XML_EMASQueryFlashForm. XMLDecrypt is tried first, and the path is read as plain XML only when
 * it returns false. Twelve text elements are then copied, followed by the children of QueryMethods
 * in document order and the children of Tips keyed by their key attribute. The result is 0 on
 * success and -1 if any step throws.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;

namespace DiagnosisFile_XML.XML_UI_EMASQueryFlashHis
{
    public class Parse_XML_EMASQueryFlashHistory
    {
        public static int parse_XML_EMASQueryFlashHisForm(string path, out XML_EMASQueryFlashForm QueryFlashHisFormm)
        {
            // Assigned before the try, so the caller never sees null; after -1 it holds only the
            // values read before the failure.
            QueryFlashHisFormm = new XML_EMASQueryFlashForm();
            try
            {
                XDocument doc = new XDocument();//需要编码
                //先判断是否是加密的XML
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref doc))
                {
                    doc = XDocument.Load(path);
                }
                // The section name here is QueryForm; a file missing it, or missing any of the
                // twelve text elements, throws NullReferenceException and returns -1.
                XElement AssemblyNode = doc.Element("Function").Element("QueryForm");
                QueryFlashHisFormm.AlertCaptionText = AssemblyNode.Element("AlertCaptionText").Value;
                QueryFlashHisFormm.QueryMethodChoose = AssemblyNode.Element("QueryMethodChoose").Value;
                QueryFlashHisFormm.QueryDateChoose = AssemblyNode.Element("QueryDateChoose").Value;
                QueryFlashHisFormm.GetUserButton = AssemblyNode.Element("GetUserButton").Value;
                QueryFlashHisFormm.QueryButton = AssemblyNode.Element("QueryButton").Value;
                QueryFlashHisFormm.EngNumberText = AssemblyNode.Element("EngNumberText").Value;
                QueryFlashHisFormm.ActEngNumberText = AssemblyNode.Element("ActEngNumberText").Value;
                QueryFlashHisFormm.OrderNumberText = AssemblyNode.Element("OrderNumberText").Value;
                QueryFlashHisFormm.ECUDataNameText = AssemblyNode.Element("ECUDataNameText").Value;
                QueryFlashHisFormm.UserNameText = AssemblyNode.Element("UserNameText").Value;
                QueryFlashHisFormm.FlashDateText = AssemblyNode.Element("FlashDateText").Value;
                QueryFlashHisFormm.FlashTimesText = AssemblyNode.Element("FlashTimesText").Value;

                // Every child of every QueryMethods element is taken, whatever its tag, and
                // duplicates are kept in order.
                IEnumerable<XElement> ItemOptionsArray = from item in AssemblyNode.Elements("QueryMethods").Elements() select item;
                QueryFlashHisFormm.QueryMethods = new List<string>();
                foreach (XElement qq in ItemOptionsArray)
                {
                    QueryFlashHisFormm.QueryMethods.Add(qq.Value);
                }

                IEnumerable<XElement> TipsArray = from item in AssemblyNode.Elements("Tips").Elements() select item;
                QueryFlashHisFormm.Tips = new Dictionary<string, string>();
                foreach (XElement qq in TipsArray)
                {
                    // A missing key attribute or a repeated key throws and returns -1.
                    QueryFlashHisFormm.Tips.Add(qq.Attribute("key").Value.ToString(), qq.Value);
                }

                return 0;
            }
            catch (Exception ex)
            {
                // All failures collapse into -1 with no detail passed back.
                return -1;
            }
        }
    }
}
