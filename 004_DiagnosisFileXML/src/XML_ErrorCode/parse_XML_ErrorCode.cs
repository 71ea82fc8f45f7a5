/*
 * Reads an error-code XML file into four lists under ErrorCodes/Version (layer, service,
 * sub-function and error codes), and writes edited text back into the same file. Each method first
 * tries DiagXMLDecrypt and otherwise loads the file as plain XML. parse_XML_ErrorCodeStruct fills
 * a struct_XML_ErrorCode in file order. set_XML_ErrorCodeStruct expects lists in that same order,
 * as the parser produces them, because it pairs the n-th element in the file with the n-th list
 * entry. Neither method catches exceptions, so a missing file, element or attribute reaches the
 * caller.
 */
using DiagEncrypt;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using VelmeFen.Redevelopment.BusinessLayer;

namespace DiagnosisFile_XML.XML_ErrorCode
{
    public class parse_XML_ErrorCode
    {
        /// <summary>
        /// xml文件解析和赋值
        /// path：文件路径
        /// return ：0
        /// </summary>
        public static int parse_XML_ErrorCodeStruct(string path, out struct_XML_ErrorCode ErrorCode)
        {
            ErrorCode = new struct_XML_ErrorCode();
            XDocument doc = new XDocument();
            // When XMLDecrypt returns false the file is loaded directly as plain XML, so a file
            // that is neither decryptable nor valid XML throws from XDocument.Load.
            bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref doc);
            if (!bok)
            {
                doc = XDocument.Load(path);
            }
            // Element returns null for a missing node, so a file without ErrorCodes/Version fails
            // with a NullReferenceException at the first use of root; only the first Version
            // element is read.
            XElement root = doc.Element("ErrorCodes").Element("Version");
            ErrorCode.TableLayerCodelst = new List<TableLayerCode>();
            var elements = from item in root.Elements("TableLayerCode")
                           select item;
            foreach (var element in elements)
            {
                var xml = element;
                var module = new TableLayerCode();
                // FLAG and DESCRIPTION are child elements and both must be present, or .Value on
                // the null result throws; entries keep the file's order, which
                // set_XML_ErrorCodeStruct depends on.
                module.FLAG = xml.Element("FLAG").Value;
                module.DESCRIPTION = xml.Element("DESCRIPTION").Value;
                ErrorCode.TableLayerCodelst.Add(module);
            }
            elements = from item in root.Elements("TableServiceCode")
                       select item;
            foreach (var element in elements)
            {
                var xml = element;
                var module = new TableServiceCode();

                module.FLAG = xml.Element("FLAG").Value;
                module.DESCRIPTION = xml.Element("DESCRIPTION").Value;
                // layFlag is read from an attribute of the entry element rather than from a child
                // element, and it is required as well.
                module.layFlag = xml.Attribute("layFlag").Value;
                ErrorCode.TableServiceCodelst.Add(module);
            }
            elements = from item in root.Elements("TableSubFunCode")
                       select item;
            foreach (var element in elements)
            {
                var xml = element;
                var module = new TableSubFunCode();

                module.FLAG = xml.Element("FLAG").Value;
                module.DESCRIPTION = xml.Element("DESCRIPTION").Value;
                module.layFlag = xml.Attribute("layFlag").Value;
                ErrorCode.TableSubFunCodelst.Add(module);
            }
            elements = from item in root.Elements("TableErrorCode")
                       select item;
            foreach (var element in elements)
            {
                var xml = element;
                var module = new TableErrorCode();

                module.FLAG = xml.Element("FLAG").Value;
                module.DESCRIPTION = xml.Element("DESCRIPTION").Value;
                // Error codes also require METHOD and REASON child elements.
                module.METHOD = xml.Element("METHOD").Value;
                module.REASON = xml.Element("REASON").Value;
                module.layFlag = xml.Attribute("layFlag").Value;
                ErrorCode.TableErrorCodelst.Add(module);
            }
            // 0 is the only return value; every failure surfaces as an exception instead.
            return 0;
        }
        /// <summary>
        /// 修改xml文件
        /// </summary>
        /// <param name="path">修改的文件的路径</param>
        /// <param name="ErrorCodes">修改的结构体
        /// (注：结构体里面的FLAG标示不能改变，否则不能找到对应节点，会有异常)</param>
        /// <returns></returns>
        public static int set_XML_ErrorCodeStruct(string path, struct_XML_ErrorCode ErrorCodes)
        {
            struct_XML_ErrorCode obj = new struct_XML_ErrorCode();

            XDocument doc = new XDocument();
            bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref doc);
            if (!bok)
            {
                doc = XDocument.Load(path);
            }
            XElement root = doc.Element("ErrorCodes").Element("Version");
            obj.TableLayerCodelst = new List<TableLayerCode>();
            var elements = from item in root.Elements("TableLayerCode")
                           select item;
            // icout is the position in the caller's list and restarts for each table, so the n-th
            // element of a table in the file receives entry n whatever its FLAG. For example, with
            // two TableLayerCode elements the second gets
            // ErrorCodes.TableLayerCodelst[1].DESCRIPTION. A list with fewer entries than the file
            // has elements throws ArgumentOutOfRangeException.
            int icout = 0;
            foreach (var element in elements)
            {
                var xml = element;
                var module = new TableLayerCode();
                module.FLAG = xml.Element("FLAG").Value;
                module.DESCRIPTION = xml.Element("DESCRIPTION").Value;
                // Only DESCRIPTION is written back; FLAG is read but never updated in the file.
                xml.Element("DESCRIPTION").Value = ErrorCodes.TableLayerCodelst[icout].DESCRIPTION;
                icout++;
                obj.TableLayerCodelst.Add(module);
            }
            elements = from item in root.Elements("TableServiceCode")
                       select item;
            icout = 0;
            foreach (var element in elements)
            {
                var xml = element;
                var module = new TableServiceCode();

                module.FLAG = xml.Element("FLAG").Value;
                module.DESCRIPTION = xml.Element("DESCRIPTION").Value;
                xml.Element("DESCRIPTION").Value = ErrorCodes.TableServiceCodelst[icout].DESCRIPTION;
                // layFlag is read but not written, so changes to it in the caller's struct have no
                // effect on the file.
                module.layFlag = xml.Attribute("layFlag").Value;
                icout++;
                obj.TableServiceCodelst.Add(module);
            }
            elements = from item in root.Elements("TableSubFunCode")
                       select item;
            icout = 0;
            foreach (var element in elements)
            {
                var xml = element;
                var module = new TableSubFunCode();

                module.FLAG = xml.Element("FLAG").Value;
                module.DESCRIPTION = xml.Element("DESCRIPTION").Value;
                xml.Element("DESCRIPTION").Value = ErrorCodes.TableSubFunCodelst[icout].DESCRIPTION;
                module.layFlag = xml.Attribute("layFlag").Value;
                icout++;
                obj.TableSubFunCodelst.Add(module);
            }
            elements = from item in root.Elements("TableErrorCode")
                       select item;
            icout = 0;
            foreach (var element in elements)
            {
                var xml = element;
                var module = new TableErrorCode();

                module.FLAG = xml.Element("FLAG").Value;
                module.DESCRIPTION = xml.Element("DESCRIPTION").Value;
                // Error codes get DESCRIPTION, METHOD and REASON replaced, while FLAG and layFlag
                // stay as they are in the file.
                xml.Element("DESCRIPTION").Value = ErrorCodes.TableErrorCodelst[icout].DESCRIPTION;
                module.METHOD = xml.Element("METHOD").Value;
                xml.Element("METHOD").Value = ErrorCodes.TableErrorCodelst[icout].METHOD;
                module.REASON = xml.Element("REASON").Value;
                xml.Element("REASON").Value = ErrorCodes.TableErrorCodelst[icout].REASON;
                module.layFlag = xml.Attribute("layFlag").Value;
                icout++;
                obj.TableErrorCodelst.Add(module);
            }
            // Nothing is written until all four tables have been updated, so an exception leaves
            // the file untouched. A document read through decryption is encrypted again first.
            if (bok && !DiagXMLDecrypt.XMLEncrypt(doc, ref doc))
            {
                // -1 means re-encryption failed; nothing has been saved, so the file on disk is
                // unchanged.
                return -1;
            }
            // A file that was loaded as plain XML is saved back as plain XML.
            doc.Save(path);

            return 0;
        }
    }


    /// <summary>
    /// 故障码文件结构体，结构体跟标准整车故障码**.xml配置文件相对应
    /// </summary>
    public class struct_XML_ErrorCode
    {
        /// <summary>
        /// Every list starts empty rather than null, so the parser can Add to it directly; after
        /// parsing, each list holds its table's entries in file order.
        /// </summary>
        public List<TableLayerCode> TableLayerCodelst = new List<TableLayerCode>();
        public List<TableServiceCode> TableServiceCodelst = new List<TableServiceCode>();
        public List<TableSubFunCode> TableSubFunCodelst = new List<TableSubFunCode>();
        public List<TableErrorCode> TableErrorCodelst = new List<TableErrorCode>();
    }
    public class TableLayerCode
    {
        public string FLAG;
        public string DESCRIPTION;
    }
    public class TableServiceCode
    {
        /// <summary>
        /// layFlag comes from an XML attribute, while FLAG and DESCRIPTION come from child elements
        /// of the same names.
        /// </summary>
        public string layFlag;
        public string FLAG;
        public string DESCRIPTION;
    }
    public class TableSubFunCode
    {
        public string layFlag;
        public string FLAG;
        public string DESCRIPTION;
    }
    public class TableErrorCode
    {
        /// <summary>
        /// REASON and METHOD are written back by set_XML_ErrorCodeStruct along with DESCRIPTION.
        /// </summary>
        public string layFlag;
        public string FLAG;
        public string DESCRIPTION;
        public string REASON;
        public string METHOD;
    }

}
