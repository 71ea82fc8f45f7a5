/*
 * Reads an ECU activation setup from XML into a request and a response CAN message by turning hex
 * attributes of the ECUActive root into byte arrays. It returns 0 on success and 4 on any
 * exception, possibly leaving the messages partly filled.
 */
using System;
using System.Xml.Linq;
using VelmeFen.Redevelopment.Adapter;

namespace DiagnosisFile_XML.XML_ECUActive
{
    public class ECUActiveMessages
    {
        public CANMessage ActiveMessage;
        public CANMessage ResponseMessage;
    }

    public class ParseECUActive
    {
        /// <summary>
        /// Only Active's fields are replaced, never Active itself, so a null Active ends as code 4.
        /// The file is loaded as plain XML only when DiagXMLDecrypt.XMLDecrypt reports failure.
        /// </summary>
        public int ParseXMLECUActive(string path, ref ECUActiveMessages Active)
        {
            try
            {
                //申请激活消息
                Active.ActiveMessage = new CANMessage();
                Active.ActiveMessage.CANID = new byte[4];
                Active.ActiveMessage.Data = new byte[8];

                //响应消息
                Active.ResponseMessage = new CANMessage();
                Active.ResponseMessage.CANID = new byte[4];
                Active.ResponseMessage.Data = new byte[8];

                //加载XML文件
                XDocument xDocument = new XDocument();
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xDocument))
                {
                    xDocument = XDocument.Load(path);//加载XML文件
                }

                //解析激活
                string strAddrHead = xDocument.Element("ECUActive").Attribute("ECUAddr").Value.PadLeft(8, '0');//ID
                // The request data is right-padded instead, so "0210" gives 02 10 00 00 00 00 00
                // 00.
                string strActiveData = xDocument.Element("ECUActive").Attribute("ActiveMessage").Value.PadRight(16, '0');//数据
                for (int i = 0; i < 4; i++)
                {
                    Active.ActiveMessage.CANID[i] = Convert.ToByte(strAddrHead.Substring(2 * i, 2), 16);
                }
                for (int i = 0; i < 8; i++)
                {
                    Active.ActiveMessage.Data[i] = Convert.ToByte(strActiveData.Substring(2 * i, 2), 16);
                }

                //解析响应
                string strResAddr = xDocument.Element("ECUActive").Attribute("ResPonseAddr").Value.PadLeft(8, '0');//ID
                string strResData = xDocument.Element("ECUActive").Attribute("PositiveResponseMessage").Value;//数据
                // An odd-length response gains a leading zero, so "123" reads as 01 23. Unused
                // bytes stay zero, and more than sixteen digits overrun Data and return 4.
                if (strResData.Length % 2 == 1)//奇数补零
                {
                    strResData = "0" + strResData;
                }
                for (int i = 0; i < 4; i++)
                {
                    Active.ResponseMessage.CANID[i] = Convert.ToByte(strResAddr.Substring(2 * i, 2), 16);
                }
                for (int i = 0; i < strResData.Length / 2; i++)
                {
                    Active.ResponseMessage.Data[i] = Convert.ToByte(strResData.Substring(2 * i, 2), 16);
                }
            }
            catch (Exception)
            {
                return 4;//报错
            }
            return 0;
        }

    }
}
