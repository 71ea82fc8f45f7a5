/*
 * Reads and updates a list of name/value entries stored as the child elements of ECUInfo/version
 * in an XML file that may be encrypted. Both methods decrypt with DiagXMLDecrypt.XMLDecrypt, fall
 * back to a plain load, and return 0 on success or -1 on any exception. The set method writes the
 * caller's names back by position and then saves the file.
 */
using DiagEncrypt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_Demo.EngineInfo
{
    /// <summary>
    /// EngineInfo页面解析
    /// </summary>
    public class Parse_XML_EngineInfoDemo
    {
        #region Parse
        /// <summary>
        /// Every child of ECUInfo/version becomes one entry, whatever its element name, and must
        /// contain NAME and Value children. Otherwise the NullReferenceException is caught, -1 is
        /// returned, and the out object keeps the entries read so far.
        /// </summary>
        public static int parse_XML_EngineInfoDemo(string path, out XML_EngineInfoDemo _EngineInfoDemo)
        {
            _EngineInfoDemo = new XML_EngineInfoDemo();
            try
            {
                //先解密，再解析
                var xdoc = new XDocument();
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
                {
                    xdoc = XDocument.Load(path);
                }
                var version = xdoc.Element("ECUInfo").Element("version");
                var _persons = from item in version.Elements() select item;

                foreach (var item in _persons)
                {
                    INFO demo = new INFO();
                    demo.name = item.Element("NAME").Value;
                    demo.value = item.Element("Value").Value;
                    _EngineInfoDemo.DemoInfo.Add(demo);
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
        #endregion
        #region set para
        public static int set_XML_EngineInfoDemo(string path, XML_EngineInfoDemo _EngineInfoDemos)
        {
            XML_EngineInfoDemo _EngineInfoDemo = new XML_EngineInfoDemo();
            try
            {
                //先解密，再解析
                var xdoc = new XDocument();
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref xdoc);
                if (!bok)
                {
                    xdoc = XDocument.Load(path);
                }
                var version = xdoc.Element("ECUInfo").Element("version");
                var _persons = from item in version.Elements() select item;
                // Entries are matched by position. With three children in the file and two entries
                // in the caller's list, the third child throws, -1 is returned and the file is not
                // saved.
                int index = 0;
                foreach (var item in _persons)
                {
                    INFO demo = new INFO();
                    demo.name = item.Element("NAME").Value;
                    // Only NAME is overwritten; each Value element keeps its text.
                    item.Element("NAME").Value = _EngineInfoDemos.DemoInfo[index].name;
                    demo.value = item.Element("Value").Value;
                    index++;
                    _EngineInfoDemo.DemoInfo.Add(demo);
                }
                // Saves to the original path, encrypted again when it was loaded decrypted.
                if (bok && !DiagXMLDecrypt.XMLEncrypt(xdoc, ref xdoc))
                {
                    return -1;
                }
                xdoc.Save(path);
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
        #endregion
    }
    #region EngineInfo demo data format
    public class XML_EngineInfoDemo
    {
        /// <summary>
        /// The list starts empty so the parse method can add to it directly.
        /// </summary>
        private List<INFO> demoInfo = new List<INFO>();

        public List<INFO> DemoInfo
        {
            get { return demoInfo; }
            set { demoInfo = value; }
        }
    }
    #endregion
}
