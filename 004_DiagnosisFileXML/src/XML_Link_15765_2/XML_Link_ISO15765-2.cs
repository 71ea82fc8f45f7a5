/*
 * Reads and writes ISO 15765-2 CAN transport settings under an ISO15765_2 root in an XML file that
 * may be encrypted. Missing or malformed required elements throw to the caller, while four
 * optional elements fall back to defaults. Writing replaces only the send and receive IDs, and the
 * file is encrypted again only if it was read encrypted.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_Link_15765_2
{
    public class ISO15765MultiPackage
    {
        public int CANID;
        public int totalDataLength;
        public int CF_SN;
        public int currentCFNumRec;
        /// <summary>
        /// Starts as null, so whoever fills the package must create the list.
        /// </summary>
        public List<byte> data;
        public bool error_78_occured;

    }
    public class XML_Link_15765_2
    {
        /// <summary>
        /// 读取ISO15765-2的XML文件参数
        /// </summary>
        public int GetISO15765DataLinkXML(string path, out ISO15765DataXMLParaStruct xmlParas)
        {
            xmlParas = new ISO15765DataXMLParaStruct();
            XDocument xDoc = new XDocument();
            if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xDoc))//文件解密失败
                xDoc = XDocument.Load(path);//加载可能存在的明文文件
            XElement rootElement = xDoc.Element("ISO15765_2");
            // IDs are stored as hex text: 7E8 parses to 2024, and Convert also accepts a 0x
            // prefix.
            xmlParas.id = Convert.ToInt32(rootElement.Element("ID").Value, 16);
            // Decimal text in the range 0 to 255; a larger value throws OverflowException.
            xmlParas.blockSize = Convert.ToByte(rootElement.Element("blockSize").Value);
            xmlParas.recID = Convert.ToInt32(rootElement.Element("recID").Value, 16);
            xmlParas.stMin = Convert.ToByte(rootElement.Element("STmin").Value);
            xmlParas.waitMilliSeconds = Convert.ToInt32(rootElement.Element("waitMilliSeconds").Value);

            // A missing element makes Element return null, and the exception from reading Value on
            // it is caught so that the default applies.
            try
            {
                xmlParas.CFReceiveEnable = rootElement.Element("CFReceiveEnable").Value;
            }
            catch
            {
                xmlParas.CFReceiveEnable = "false";
            }
            try
            {
                xmlParas.CFRblockSize = Convert.ToByte(rootElement.Element("CFRblockSize").Value);
            }
            catch
            {
                xmlParas.CFRblockSize = 0;
            }
            try
            {
                xmlParas.CFRstMin = Convert.ToByte(rootElement.Element("CFRstMin").Value);
            }
            catch
            {
                xmlParas.CFRstMin = 0;
            }
            try
            {
                xmlParas.MFCnt = Convert.ToByte(rootElement.Element("MFCnt").Value);
            }
            catch
            {
                // Unlike the other optional values, a missing MFCnt defaults to 16 rather than 0.
                xmlParas.MFCnt = 16;
            }
            return 0;
        }
        public static int SetISO15765DataLinkXML(string path, int ID, int recID)
        {
            try
            {
                XDocument xdoc1 = new XDocument();
                bool isEncrypted = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xdoc1);//文件解密
                if (!isEncrypted)//文件解密失败
                    xdoc1 = XDocument.Load(path);//加载可能存在的明文文件
                XElement record = xdoc1.Element("ISO15765_2");
                // The mask keeps the 29 bits of an extended CAN identifier, so 0x38DA00F1 becomes
                // 0x18DA00F1. The hex is written without padding or prefix, which
                // GetISO15765DataLinkXML reads back correctly.
                ID = ID & 0x1FFFFFFF;
                recID = recID & 0x1FFFFFFF;
                record.Element("ID").Value = Convert.ToString(ID, 16);
                record.Element("recID").Value = Convert.ToString(recID, 16);
                XDocument xdoc2 = new XDocument();
                if (isEncrypted)//加密
                {
                    if (!DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xdoc1, ref xdoc2))
                    {
                        return -1;
                    }
                    xdoc2.Save(path);
                }
                else
                    xdoc1.Save(path);
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
