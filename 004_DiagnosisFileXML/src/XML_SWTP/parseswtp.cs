/*
 * Reads an SWTP configuration file into a list of swtp entries. It first tries DiagXMLDecrypt and,
 * when that reports false, loads the file as plain XML. Each child of the diagsmart root then
 * becomes one entry holding its trimmed EngineType and SWType attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using DiagSmartLog;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_SWTP
{
    /// <summary>
    /// 解析SWTP配置文件中的参数
    /// </summary>
    public class parseswtp
    {
        /// <summary>
        /// Parseswtp
        /// 解析SWTP配置文件中的参数
        /// </summary>
        /// <param name="path">SWTP配置文件路径</param>
        /// <param name="tips">Parseswtp列表</param>
        /// <returns>0:解析成功</returns>
        public int Parseswtp(string path, ref List<swtp> tips)
        {
            XDocument xdoc = new XDocument();

            // A false result from decryption means the file is read as plain XML. A load or parse
            // failure there propagates, since nothing in this method catches it.
            if (!DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
                // 无加密
                xdoc = XDocument.Load(path);



            var parseswtp = from item in xdoc.Element("diagsmart").Elements()
                            select item;

            swtp temp;
            foreach (var item in parseswtp)
            {
                temp = new swtp();
                temp.Enginetype = item.Attribute("EngineType").Value.Trim();
                temp.Swtype = item.Attribute("SWType").Value.Trim();
                // Entries are appended, so anything already in tips stays. A child missing either
                // attribute throws a NullReferenceException out of the method.
                tips.Add(temp);
            }
            // Reaching here always returns 0; every failure surfaces as an exception instead.
            return 0;
        }
    }
}
