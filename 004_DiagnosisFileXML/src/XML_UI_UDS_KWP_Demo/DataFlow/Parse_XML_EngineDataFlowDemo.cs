/*
 * Reads and updates the data-flow entries of a diagnosis XML file. Both methods get the document
 * the same way: they call DiagXMLDecrypt.XMLDecrypt first and fall back to XDocument.Load when it
 * returns false. Both then walk the Table_Local_DataFlow_ECUTemplate elements under
 * diagsmart/Version. The parser copies each element into a DATAFLOW in document order, and the
 * setter relies on that same order to write names back by position. Both return 0 or -1 instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_Demo.DataFlow
{
    public class Parse_XML_EngineDataFlowDemo
    {
        /// <summary>
        /// 解析XML文件
        /// </summary>
        /// <returns>0 success,-1 fail</returns>
        /// <param name="path">XML文件路径</param>
        /// <param name="_DataFlowDemo">读取信息到类</param>
        public static int parse_XML_EngineDataFlowDemo(string path, out XML_EngineDataFlowDemo _DataFlowDemo)
        {
            //初始化的值
            _DataFlowDemo = new XML_EngineDataFlowDemo();

            // Any exception lands in the catch and yields -1, including one from a missing
            // diagsmart or Version element or a missing NAME or UNIT attribute; entries already
            // added to the out object stay there.
            try
            {
                XDocument xDoc = new XDocument();
                // If the XMLDecrypt call returns false, the path is loaded directly as plain XML.
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xDoc))
                {
                    xDoc = XDocument.Load(path);//加载XML文件
                }

                // With no matching elements the loop is skipped, and the method returns 0 with an
                // empty DataFlow list.
                if (xDoc.Element("diagsmart").Element("Version").Elements("Table_Local_DataFlow_ECUTemplate").Count() > 0)
                {
                    IEnumerable<XElement> dataFlows = from item in xDoc.Element("diagsmart").Element("Version").Elements("Table_Local_DataFlow_ECUTemplate")
                                                      select item;

                    foreach (XElement data in dataFlows)
                    {
                        DATAFLOW _DataFlow = new DATAFLOW();
                        _DataFlow.NAME = data.Attribute("NAME").Value;
                        _DataFlow.UNIT = data.Attribute("UNIT").Value;
                        _DataFlow.Value = new List<string>();
                        // Value children are kept in document order; an element with no Value
                        // children gets an empty list.
                        IEnumerable<XElement> valueItems = from subitem in data.Elements("Value") select subitem;
                        foreach (XElement value in valueItems)
                        {
                            _DataFlow.Value.Add(value.Value);
                        }
                        _DataFlowDemo.DataFlow.Add(_DataFlow);
                    }
                }

            }
            catch (Exception)
            {

                return -1;
            }


            return 0;
        }

        /// <summary>
        /// 设置XML文件
        /// </summary>
        /// <param name="path">XML文件路径</param>
        /// <param name="_DataFlowDemos">更改值到类</param>
        /// <returns>0 success,-1 fail</returns>
        public static int set_XML_EngineDataFlowDemo(string path, XML_EngineDataFlowDemo _DataFlowDemos)
        {
            XML_EngineDataFlowDemo _DataFlowDemo = new XML_EngineDataFlowDemo();

            try
            {
                XDocument xDoc = new XDocument();
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xDoc);
                if (!bok)
                {
                    xDoc = XDocument.Load(path);//加载XML文件
                }

                if (xDoc.Element("diagsmart").Element("Version").Elements("Table_Local_DataFlow_ECUTemplate").Count() > 0)
                {
                    IEnumerable<XElement> dataFlows = from item in xDoc.Element("diagsmart").Element("Version").Elements("Table_Local_DataFlow_ECUTemplate")
                                                      select item;
                    // indexData pairs the n-th element in the file with the n-th entry of
                    // _DataFlowDemos, so the caller's list must be in the order the parser
                    // produced.
                    int indexData = 0;
                    foreach (XElement data in dataFlows)
                    {
                        DATAFLOW _DataFlow = new DATAFLOW();
                        _DataFlow.NAME = data.Attribute("NAME").Value;
                        // Only NAME is written back; UNIT and Value in the caller's list are
                        // ignored. If the list is shorter, e.g. 3 elements and 2 entries, the
                        // third iteration throws, -1 is returned and nothing is saved.
                        data.Attribute("NAME").Value = _DataFlowDemos.DataFlow[indexData].NAME;
                        _DataFlow.UNIT = data.Attribute("UNIT").Value;
                        _DataFlow.Value = new List<string>();
                        IEnumerable<XElement> valueItems = from subitem in data.Elements("Value") select subitem;
                        foreach (XElement value in valueItems)
                        {
                            _DataFlow.Value.Add(value.Value);
                        }
                        _DataFlowDemo.DataFlow.Add(_DataFlow);
                        indexData++;
                    }
                }
                // A document obtained through XMLDecrypt goes through XMLEncrypt before saving,
                // and a false result returns -1 unsaved; a plainly loaded file is saved as plain
                // XML.
                if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xDoc, ref xDoc))
                {
                    return -1;
                }
                xDoc.Save(path);//保存XML文件

            }
            catch (Exception)
            {
                return -1;
            }

            return 0;
        }

    }
}
