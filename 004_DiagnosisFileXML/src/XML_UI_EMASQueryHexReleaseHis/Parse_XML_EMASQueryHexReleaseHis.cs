/*
 * Reads the texts of the flash-data release history query form from an XML file into one
 * XML_EMASQueryHexReleaseForm. As in the management form parsers, it tries DiagEncrypt's decryptor
 * first and falls back to loading the file as plain XML. The labels come from Function/QueryForm
 * rather than Function/Form. After the labels it collects the QueryMethods children into an
 * ordered list and the Tips children into a key-to-text dictionary, returning 0 on success and -1
 * on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using ZENLELIX;
using System.Windows.Forms;
using ZENLELIX.Model;

namespace DiagnosisFile_XML.XML_UI_EMASQueryHexReleaseHis
{
    /// <summary>
    /// Holds only the static parse method and no state.
    /// </summary>
    public class Parse_XML_EMASQueryHexReleaseHis
    {
         /// <summary>
        /// 解析刷写数据发布历史查询窗体
        /// </summary>
        /// <param name="path">待解析的XML文件路径</param>
        /// <param name="QueryHexReleaseHisFormm">解析后所得到的刷写数据发布历史查询窗体</param>
        /// <returns>-1表示错误，0表示正常</returns>
        public static int parse_XML_EMASQueryHexReleaseHisForm(String path, out XML_EMASQueryHexReleaseForm QueryHexReleaseHisFormm)
        {
            // Assigned before the try so the out parameter is definitely set in the catch as well.
            // After -1, properties read before the failure are filled and the rest are null.
            QueryHexReleaseHisFormm = new XML_EMASQueryHexReleaseForm();
            try
            {
                // 解密XML文件
                XDocument doc = new XDocument();
                // A false result from the decryptor sends the same path to the plain loader.
                if (false == DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref doc))
                {
                    // A missing or malformed file throws, and the catch maps that to -1.
                    doc = XDocument.Load(path);
                }
                // The child must be QueryForm; a file with Form here fails at the next line and
                // returns -1.
                XElement tmpXML = doc.Element("Function").Element("QueryForm");

                //将XML内容映射到XML_EMASQueryHexReleaseForm界面的各个属性
                QueryHexReleaseHisFormm.AlertCaptionText = tmpXML.Element("AlertCaptionText").Value;
                // Every element from here through ExRequestDateText is required. The first missing
                // one throws and skips all later assignments, including the list and the
                // dictionary.
                QueryHexReleaseHisFormm.HexReleaseQueryButton = tmpXML.Element("HexReleaseQueryButton").Value;
                QueryHexReleaseHisFormm.RelatedDcmQueryButton = tmpXML.Element("RelatedDcmQueryButton").Value;
                QueryHexReleaseHisFormm.EngNumberText = tmpXML.Element("EngNumberText").Value;
                QueryHexReleaseHisFormm.ActEngNumberText = tmpXML.Element("ActEngNumberText").Value;
                QueryHexReleaseHisFormm.OrderNumberText = tmpXML.Element("OrderNumberText").Value;
                QueryHexReleaseHisFormm.ECUDataNameText = tmpXML.Element("ECUDataNameText").Value;
                QueryHexReleaseHisFormm.UserNameText = tmpXML.Element("UserNameText").Value;
                QueryHexReleaseHisFormm.RequestUserNameText = tmpXML.Element("RequestUserNameText").Value;
                QueryHexReleaseHisFormm.RequestDateText = tmpXML.Element("RequestDateText").Value;
                QueryHexReleaseHisFormm.ReleaseLeftTimesText = tmpXML.Element("ReleaseLeftTimesText").Value;
                QueryHexReleaseHisFormm.ReleaseTimesText = tmpXML.Element("ReleaseTimesText").Value;
                QueryHexReleaseHisFormm.ReleaseUserText = tmpXML.Element("ReleaseUserText").Value;
                QueryHexReleaseHisFormm.DCMItemNumberText = tmpXML.Element("DCMItemNumberText").Value;
                QueryHexReleaseHisFormm.DCMNameText = tmpXML.Element("DCMNameText").Value;
                QueryHexReleaseHisFormm.DCMDescriptionText = tmpXML.Element("DCMDescriptionText").Value;
                QueryHexReleaseHisFormm.DCMCommentText = tmpXML.Element("DCMCommentText").Value;
                QueryHexReleaseHisFormm.DCMVersionText = tmpXML.Element("DCMVersionText").Value;
                QueryHexReleaseHisFormm.DCMReleaseDateText = tmpXML.Element("DCMReleaseDateText").Value;
                QueryHexReleaseHisFormm.DCMFlashTypeText = tmpXML.Element("DCMFlashTypeText").Value;
                QueryHexReleaseHisFormm.QueryMethodChooseText = tmpXML.Element("QueryMethodChooseText").Value;
                QueryHexReleaseHisFormm.ExVersionText = tmpXML.Element("ExVersionText").Value;
                QueryHexReleaseHisFormm.ExFunctionNameText = tmpXML.Element("ExFunctionNameText").Value;
                QueryHexReleaseHisFormm.ExParaNameText = tmpXML.Element("ExParaNameText").Value;
                // The last label read. When it is set, every earlier label succeeded.
                QueryHexReleaseHisFormm.ExRequestDateText = tmpXML.Element("ExRequestDateText").Value;

                // 暂存查询方法
                QueryHexReleaseHisFormm.QueryMethods = new List<string>();
                // Only direct QueryForm children named QueryMethods count, and each one adds an
                // entry.
                var methods = from item in tmpXML.Elements("QueryMethods") select item;
                foreach (XElement method in methods)
                {
                    // The list keeps document order and duplicates, so elements A, B, A give [A,
                    // B, A]. Zero elements leave an empty list, and an element with children
                    // contributes their joined text.
                    QueryHexReleaseHisFormm.QueryMethods.Add(method.Value);
                }

                // 暂存提示窗口的键-Value对，key为提示窗口内容，value为对应的提示内容
                var infors = from item in tmpXML.Elements("Tips") select item;
                // Built after the list, so a bad Tips entry returns -1 with QueryMethods already
                // complete.
                QueryHexReleaseHisFormm.Tips = new Dictionary<string, string>();
                foreach (XElement infor in infors)
                {
                    // Each Tips element needs a key attribute and keys must be unique, since Add
                    // throws on a duplicate. Either failure gives -1 and leaves the dictionary
                    // partly filled.
                    QueryHexReleaseHisFormm.Tips.Add(infor.Attribute("key").Value.ToString(), infor.Value);
                }
                return 0;
            }
            catch (Exception)
            {
                // Every failure shares this one code, and the exception itself is discarded.
                return -1;
            }
        }

    }
}
