/*
 * Reads the CCP CAN link's send ID, receive ID and timeout from the CCP root of an XML file that
 * may be encrypted, and throws if any of these elements is missing.
 */
using System;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_Link_CCP
{
    public class XML_Link_CCP
    {
        /// <summary>
        /// 读取XML链路文件中的CCP CAN链路参数
        /// </summary>
        /// <param name="path">XML文件路径</param>
        /// <param name="ccpDataLinkXMLPara">读取到的参数</param>
        public static int GetCCPDataLinkXMLParas(string path, out CCPDataLinkXMLPara ccpDataLinkXMLPara)
        {
            ccpDataLinkXMLPara = new CCPDataLinkXMLPara();
            XDocument xDoc = new XDocument();
            if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xDoc))//文件解密失败
                xDoc = XDocument.Load(path);//加载可能存在的明文文件
            XElement rootElement = xDoc.Element("CCP");
            // Both IDs are returned as raw text, unlike TimeOut, which must be a decimal number.
            ccpDataLinkXMLPara.ID = rootElement.Element("ID").Value;
            ccpDataLinkXMLPara.RecID = rootElement.Element("recID").Value;
            ccpDataLinkXMLPara.TimeOut = Convert.ToInt32(rootElement.Element("TimeOut").Value);
            return 0;
         }
    }
}
