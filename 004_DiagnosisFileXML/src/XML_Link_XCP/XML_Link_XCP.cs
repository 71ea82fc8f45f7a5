/*
 * Reads XCP link settings from an XML file: the loaded document goes through
 * DiagXMLDecrypt.XMLDecrypt, the file is reloaded when that call returns false, and three child
 * values of the XCP root fill an XCPDataLinkXMLPara.
 */
using DiagEncrypt;
using DiagnosisFile_XML.XML_Protocol.Link.XML_Link_XCP;
using System;
using System.Xml.Linq;
using DiagnosisFile_XML.XML_Protocol.Link;

namespace DiagnosisFile_XML.XML_Link_XCP
{
    public class XML_Link_XCP
    {
        /// <summary>
        /// 获取XCP通信参数
        /// </summary>
        /// <param name="path">XML文件路径</param>
        /// <param name="xcpDataLinkXMLPara">XCP参数</param>
        public static int GetXCPDataLinkXMLParas(string path, out XCPDataLinkXMLPara xcpDataLinkXMLPara)
        {
            xcpDataLinkXMLPara = new XCPDataLinkXMLPara();
            XDocument xdoc = XDocument.Load(path);
            if(!DiagXMLDecrypt.XMLDecrypt(path,ref xdoc))
            {
                xdoc = XDocument.Load(path);
            }

            // Element returns null for a missing child, so a file lacking XCP, ID, recID or
            // TimeOut throws here instead of leaving fields empty.
            XElement dataInfo = xdoc.Element("XCP");
            {
                xcpDataLinkXMLPara.transmID = dataInfo.Element("ID").Value;
                xcpDataLinkXMLPara.RECId = dataInfo.Element("recID").Value;
                xcpDataLinkXMLPara.TIMEOUT = dataInfo.Element("TimeOut").Value;
            }
            // The result is always 0, so the data comes back only through the out parameter.
            return 0;
        }
    }
}
