/*
 * Reads the flash-INI history query form from an XML file into an XML_EMASQueryFlashIniForm
 * object. It decrypts the file through DiagXMLDecrypt.XMLDecrypt when that succeeds, and otherwise
 * loads it as plain XML. Under Function/QueryForm, required children fill the caption, button and
 * label strings, VersionText and DTCText are read only if present, then QueryMethods becomes an
 * ordered list and Tips a keyed dictionary. Any other exception returns -1, and the out object,
 * created first, may be partly filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_UI_EMASQueryFlashIniHis
{
    public class Parse_XML_EMASQueryFlashIniHistory
    {
        /// <summary>
        /// 解析.XML文件中的EMAS刷写INI历史查询参数，生成EMAS刷写INI历史查询的窗体参数
        /// </summary>
        /// <param name="path">待解析.XML文件路径</param>
        /// <param name="QueryFlashHisFormm">返回EMAS刷写INI历史查询的窗体参数</param>
        /// <returns>返回处理结果代码：0，成功；-1，失败</returns>
        public static int parse_XML_EMASQueryFlashIniHisForm(string path, out XML_EMASQueryFlashIniForm QueryFlashHisFormm)
        {
            //初始化对象，返回对象
            QueryFlashHisFormm = new XML_EMASQueryFlashIniForm();

            // A missing required element makes Element return null and .Value throw, ending in the
            // outer catch with -1.
            try
            {
                // define XDocument doc
                XDocument docToLoad = new XDocument();

                // Judge if the xml file has been encrypted? decrypt it
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref docToLoad))
                {
                    // Reached only when decryption reports failure; a missing or malformed file
                    // throws here.
                    docToLoad = XDocument.Load(path);
                }

                //Load xml
                XElement EMASQueryFlashIniHistoryElem = (XElement)docToLoad.Element("Function").Element("QueryForm");

                //添加表单标题到字符串
                QueryFlashHisFormm.AlertCaptionText = EMASQueryFlashIniHistoryElem.Element("AlertCaptionText").Value;

                QueryFlashHisFormm.QueryMethodChoose = EMASQueryFlashIniHistoryElem.Element("QueryMethodChoose").Value;
                QueryFlashHisFormm.QueryDateChoose = EMASQueryFlashIniHistoryElem.Element("QueryDateChoose").Value;

                QueryFlashHisFormm.GetUserButton = EMASQueryFlashIniHistoryElem.Element("GetUserButton").Value;
                QueryFlashHisFormm.QueryButton = EMASQueryFlashIniHistoryElem.Element("QueryButton").Value;

                QueryFlashHisFormm.EngNumberText = EMASQueryFlashIniHistoryElem.Element("EngNumberText").Value;
                QueryFlashHisFormm.UserNameText = EMASQueryFlashIniHistoryElem.Element("UserNameText").Value;
                QueryFlashHisFormm.INIFileNameText = EMASQueryFlashIniHistoryElem.Element("INIFileNameText").Value;
                QueryFlashHisFormm.FlashDateText = EMASQueryFlashIniHistoryElem.Element("FlashDateText").Value;
                QueryFlashHisFormm.FlashTypeText = EMASQueryFlashIniHistoryElem.Element("FlashTypeText").Value;
                // Both elements are optional and a failure here is swallowed. If VersionText is
                // missing, the throw skips DTCText too, so both stay null; if only DTCText is
                // missing, VersionText keeps its value.
                try
                {
                    QueryFlashHisFormm.VersionText = EMASQueryFlashIniHistoryElem.Element("VersionText").Value;
                    QueryFlashHisFormm.DTCText = EMASQueryFlashIniHistoryElem.Element("DTCText").Value;
                }
                catch
                {

                }

                //添加查询方式
                QueryFlashHisFormm.QueryMethods = new List<string>();
                // Yields the children of every QueryMethods element in document order; with no
                // such element the list stays empty.
                IEnumerable<XElement> xSelectContent = from item in EMASQueryFlashIniHistoryElem.Elements("QueryMethods").Elements()
                                                   select item;
                foreach (XElement item in xSelectContent)
                {
                    XElement itemTemp = item;
                    QueryFlashHisFormm.QueryMethods.Add(itemTemp.Value);
                }

                //添加INI提示信息
                xSelectContent = from item in EMASQueryFlashIniHistoryElem.Elements("Tips").Elements()
                                 select item;
                QueryFlashHisFormm.Tips = new Dictionary<string, string>();
                foreach (XElement item in xSelectContent)
                {
                    XElement itemTemp = item;
                    // A repeated key or a missing key attribute throws, so the method returns -1
                    // with the entries added so far kept.
                    QueryFlashHisFormm.Tips.Add(itemTemp.Attribute("key").Value.ToString(), itemTemp.Value);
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
