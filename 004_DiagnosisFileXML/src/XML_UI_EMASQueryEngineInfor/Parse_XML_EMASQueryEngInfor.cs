/*
 * Reads the engine-information query form from an XML file into an XML_EMASQueryEngInforForm
 * object. The file is decrypted through DiagXMLDecrypt.XMLDecrypt when that call succeeds and
 * loaded as plain XML otherwise. Fixed children of Function/QueryForm fill the caption and label
 * strings, and Tips children fill a dictionary. The method returns 0 on success and -1 on any
 * exception; the out object is always non-null, even when it is only partly filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_UI_EMASQueryEngineInfor
{
    public class Parse_XML_EMASQueryEngInfor
    {
        /// <summary>
        /// 解析.XML文件中的EMAS查询参数，生成EMAS查询的窗体参数
        /// </summary>
        /// <param name="path">待解析.XML文件路径</param>
        /// <param name="QueryEngInforFormm">返回EMAS查询的窗体参数</param>
        /// <returns>返回处理结果代码：0，成功；-1，失败</returns>
        public static int parse_XML_EMASQueryEngInforForm(string path, out XML_EMASQueryEngInforForm QueryEngInforFormm)
        {
            //初始化对象，返回对象
            QueryEngInforFormm = new XML_EMASQueryEngInforForm();

            // Every label element is required, because Element returns null for a missing name and
            // reading .Value then throws into the catch.
            try
            {
                // define XDocument doc
                XDocument docToLoad = new XDocument();

                // Judge if the xml file has been encrypted? decrypt it
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref docToLoad))
                {
                    // Used only when XMLDecrypt returns false; a missing or malformed file throws
                    // here and yields -1.
                    docToLoad = XDocument.Load(path);
                }

                //Load xml
                XElement EngineQueryElem = (XElement)docToLoad.Element("Function").Element("QueryForm");

                //添加表单标题到字符串
                QueryEngInforFormm.AlertCaptionText = EngineQueryElem.Element("AlertCaptionText").Value;
                QueryEngInforFormm.EngNumberText = EngineQueryElem.Element("EngNumberText").Value;
                QueryEngInforFormm.QueryButton = EngineQueryElem.Element("QueryButton").Value;
                QueryEngInforFormm.EngOrderNumberText = EngineQueryElem.Element("EngOrderNumberText").Value;
                QueryEngInforFormm.ECUVersionText = EngineQueryElem.Element("ECUVersionText").Value;
                QueryEngInforFormm.EngNumberText = EngineQueryElem.Element("EngNumberText").Value;
                QueryEngInforFormm.ECUFlashDateText = EngineQueryElem.Element("ECUFlashDateText").Value;
                QueryEngInforFormm.FlashOperatorText = EngineQueryElem.Element("FlashOperatorText").Value;
                QueryEngInforFormm.EOLStationText = EngineQueryElem.Element("EOLStationText").Value;
                QueryEngInforFormm.CylinderNumberText = EngineQueryElem.Element("CylinderNumberText").Value;
                QueryEngInforFormm.AddDateText = EngineQueryElem.Element("AddDateText").Value;
                QueryEngInforFormm.AddOperatorText = EngineQueryElem.Element("AddOperatorText").Value;

                //添加提示信息
                IEnumerable<XElement> xSelectContent = from item in EngineQueryElem.Elements("Tips").Elements()
                                                       select item;
                QueryEngInforFormm.Tips = new Dictionary<string, string>();
                foreach (XElement item in xSelectContent)
                {
                    // A repeated key or a child without a key attribute throws, giving -1 with the
                    // Tips added so far kept.
                    QueryEngInforFormm.Tips.Add(item.Attribute("key").Value.ToString(), item.Value);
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
