/*
 * Reads and writes K-line data-link settings under the ISO14230DataLinkOnK root of an XML file
 * that may be encrypted. Reading lets parse errors reach the caller, except for the optional timer
 * pair. Writing updates only the addresses and the length-byte flag, saves the file in the form it
 * was found in, and returns -1 on failure.
 */
using System;
using System.Globalization;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_Link_14230_2
{
    public class XML_Link_ISO14230_2
    {
        public int GetISO14230DataLinkXMLParas(string path, out ISO14230DataXMLParaStruct ISO14230headerParas)
        {
            XDocument xDoc = XDocument.Load(path);
            if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xDoc))//文件解密失败
                xDoc = XDocument.Load(path);//加载可能存在的明文文件
            XElement rootElement = xDoc.Element("ISO14230DataLinkOnK");
            string frt = rootElement.Element("frt").Value;
            // bool.Parse accepts True or False in any letter case and throws on any other text,
            // and a missing element throws a NullReferenceException.
            ISO14230headerParas.HasLenByte = bool.Parse(rootElement.Element("HaslenthByte").Value);
            ISO14230headerParas.IsFastInit = bool.Parse(rootElement.Element("IsFastInit").Value);
            ISO14230headerParas.sourceAddr = rootElement.Element("Src").Value;
            ISO14230headerParas.targetAddr = rootElement.Element("Tgt").Value;
            ISO14230headerParas.waitMilliSeconds = Convert.ToInt32(rootElement.Element("waitMilliSeconds").Value);
            // frt must be the name or number of an ISO14230_2FormatEnum member; the member's
            // integer value is what gets stored.
            ISO14230headerParas.formatRemark = (int)Enum.Parse(typeof(ISO14230_2FormatEnum), frt);

            // Both timers fall back to 0 if either one is missing or cannot be parsed, even when
            // P3 alone was valid. The invariant culture makes a dot the decimal separator.
            try
            {
                ISO14230headerParas.P3 = Convert.ToDouble(rootElement.Element("TimerParameterP3").Value, CultureInfo.InvariantCulture);
                ISO14230headerParas.P4 = Convert.ToDouble(rootElement.Element("TimerParameterP4").Value, CultureInfo.InvariantCulture);
            }
            catch
            {
                ISO14230headerParas.P3 = 0;
                ISO14230headerParas.P4 = 0;
            }
            return 0;
        }
        public static int SetISO14230DataLinkXMLParas(string path, int src, int tgt, bool haslenthbyte)
        {
            try
            {
                XDocument xdoc1 = new XDocument();
                bool isEncrypted = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xdoc1);//文件解密
                if (!isEncrypted)//文件解密失败
                    xdoc1 = XDocument.Load(path);//加载可能存在的明文文件
                XElement record = xdoc1.Element("ISO14230DataLinkOnK");
                src = src & 0xFF;
                tgt = tgt & 0xFF;
                // Written as lowercase hex padded to two digits: src 0x1F1 is masked to 0xF1 and
                // written as f1, while 5 becomes 05.
                record.Element("Src").Value = Convert.ToString(src, 16).PadLeft(2, '0');
                record.Element("Tgt").Value = Convert.ToString(tgt, 16).PadLeft(2, '0');
                if (haslenthbyte)
                    record.Element("HaslenthByte").Value = "True";
                else
                    record.Element("HaslenthByte").Value = "False";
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
