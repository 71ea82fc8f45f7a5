/*
 * Reads engine DTC demo data from two XML files. Each file is first passed to
 * DiagXMLDecrypt.XMLDecrypt and is loaded as plain XML when that call returns false. The first
 * file supplies the version string and its freeze-frame rows. The second file holds several
 * Version blocks, and only the blocks whose version attribute equals that string supply DTC rows.
 * The parse method fills an out object; the set method repeats the same reading, copies
 * freeze-frame descriptions from the caller's object into the first document and saves it, and
 * both return 0 on success and -1 when any exception is caught.
 */
using DiagEncrypt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_Demo.DTC
{
    public class Parse_XML_EngineDTCDemo
    {
        #region parse
        /// <summary>
        /// Returns 0 after both files are read and -1 on any exception, such as a missing file or a
        /// missing element whose Value access throws a NullReferenceException. On -1 the out object
        /// may already hold some freeze frames.
        /// </summary>
        public static int parse_XML_EngineDTCDemo(string path, string pathDTC, out XML_EngineDTCDemo _EngineDTCDemo)
        {
            _EngineDTCDemo = new XML_EngineDTCDemo();
            try
            {
                //先解密，再解析
                var xdoc = new XDocument();
                // A false result from XMLDecrypt is taken to mean the file is not encrypted, so it
                // is loaded directly. If that load also fails, the catch returns -1.
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
                {
                    xdoc = XDocument.Load(path);
                }
                //获取Version信息
                string version = xdoc.Element("DTC").Element("Version").Attribute("version").Value;
                _EngineDTCDemo.Version = version;
                //获取FreezeFrame信息
                if (xdoc.Element("DTC").Element("Version").Elements("TableFreezeFrame").Count() > 0)
                {
                    // Only the first Version element under the DTC root is used, both for the
                    // version string and for the TableFreezeFrame rows; the rows of any later
                    // Version element are ignored.
                    var _FreezeFrame = from item in xdoc.Element("DTC").Element("Version").Elements("TableFreezeFrame") select item;
                    foreach (var itemFreezeFrame in _FreezeFrame)
                    {
                        // Each TableFreezeFrame row must contain Description, Value and Unit
                        // children, and a single missing child ends the whole parse with -1.
                        FREEZEFRAME free = new FREEZEFRAME();
                        free.Description = itemFreezeFrame.Element("Description").Value;
                        free.Value = itemFreezeFrame.Element("Value").Value;
                        free.Unit = itemFreezeFrame.Element("Unit").Value;
                        _EngineDTCDemo.FreezeFrame.Add(free);
                    }
                }
                //DTC
                var xdocDTC = new XDocument();
                // The DTC file goes through the same decrypt-or-load fallback as the first file.
                if (!DiagXMLDecrypt.XMLDecrypt(pathDTC, ref xdocDTC))
                {
                    xdocDTC = XDocument.Load(pathDTC);
                }
                var _versionList = from oneversion in xdocDTC.Element("DTC").Elements("Version") select oneversion;
                //检查版本一致再进行解析,取出某个版本对应信息
                foreach (var itemversion in _versionList)
                {
                    //如果版本一样，则进行解析
                    if (itemversion.Attribute("version").Value == version)
                    {
                        // The version check is an exact, case-sensitive string match. A matching
                        // Version block that has no TableDTC rows leaves DtcItems untouched.
                        if (itemversion.Elements("TableDTC").Count() > 0)
                        {
                            // The list is replaced rather than appended to, so if two Version
                            // blocks carry the same version, only the rows of the last such block
                            // with TableDTC rows are kept. If no block matches, DtcItems is never
                            // assigned here.
                            _EngineDTCDemo.DtcItems = new List<ItemDTC>();
                            var _itemDTC = from subitem in itemversion.Elements("TableDTC") select subitem;
                            foreach (var item in _itemDTC)
                            {
                                // All twelve children, from FLAG to RelatedCase, must exist in
                                // every TableDTC row, spelled with the exact case used here, for
                                // example FLAG and Degree.
                                ItemDTC dtc = new ItemDTC();
                                dtc.Flag = item.Element("FLAG").Value.ToString();
                                dtc.Description = item.Element("DESCRIPTION").Value.ToString();
                                dtc.FixService = item.Element("FIXSERVICE").Value.ToString();
                                dtc.Degree = item.Element("Degree").Value.ToString();
                                dtc.Reason = item.Element("Reason").Value.ToString();
                                dtc.Result = item.Element("Result").Value.ToString();
                                dtc.Method = item.Element("METHOD").Value.ToString();
                                dtc.MethodAttention = item.Element("METHODAttentions").Value.ToString();
                                dtc.RelatedDataflow = item.Element("RelatedDataFlow").Value.ToString();
                                dtc.PicturePath = item.Element("PicturePath").Value.ToString();
                                dtc.RelatedDepartment = item.Element("RelatedDepartment").Value.ToString();
                                dtc.RelatedCase = item.Element("RelatedCase").Value.ToString();
                                _EngineDTCDemo.DtcItems.Add(dtc);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
        #endregion
        #region set parameter
        /// <summary>
        /// Returns 0 once the first file is saved and -1 on any exception or failed re-encryption.
        /// The locally built object is filled the same way as in the parse method but is never
        /// returned, and only the file at path is written.
        /// </summary>
        public static int set_XML_EngineDTCDemo(string path, string pathDTC, XML_EngineDTCDemo _EngineDTCDemos)
        {
            XML_EngineDTCDemo _EngineDTCDemo = new XML_EngineDTCDemo();
            try
            {
                //先解密，再解析
                var xdoc = new XDocument();
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref xdoc);
                if (!bok)
                {
                    xdoc = XDocument.Load(path);
                }
                //获取Version信息
                string version = xdoc.Element("DTC").Element("Version").Attribute("version").Value;
                _EngineDTCDemo.Version = version;
                //获取FreezeFrame信息
                if (xdoc.Element("DTC").Element("Version").Elements("TableFreezeFrame").Count() > 0)
                {
                    var _FreezeFrame = from item in xdoc.Element("DTC").Element("Version").Elements("TableFreezeFrame") select item;
                    // index pairs the n-th TableFreezeFrame row with the n-th entry of the
                    // caller's FreezeFrame list. For example, with 4 rows and 3 entries, the
                    // fourth row throws ArgumentOutOfRangeException, the catch returns -1 and
                    // nothing is saved.
                    int index = 0;
                    foreach (var itemFreezeFrame in _FreezeFrame)
                    {
                        FREEZEFRAME free = new FREEZEFRAME();
                        free.Description = itemFreezeFrame.Element("Description").Value;
                        // Only Description is written back; the Value and Unit elements in the
                        // file keep their current text. free.Description holds the text read
                        // before this overwrite.
                        itemFreezeFrame.Element("Description").Value = _EngineDTCDemos.FreezeFrame[index].Description;
                        free.Value = itemFreezeFrame.Element("Value").Value;
                        free.Unit = itemFreezeFrame.Element("Unit").Value;
                        index++;
                        _EngineDTCDemo.FreezeFrame.Add(free);
                    }
                }
                //DTC
                var xdocDTC = new XDocument();
                // The DTC file is read but never changed or saved. Even so, a failure while
                // reading it returns -1 before the first file is saved.
                if (!DiagXMLDecrypt.XMLDecrypt(pathDTC, ref xdocDTC))
                {
                    xdocDTC = XDocument.Load(pathDTC);
                }
                var _versionList = from oneversion in xdocDTC.Element("DTC").Elements("Version") select oneversion;
                //检查版本一致再进行解析,取出某个版本对应信息
                foreach (var itemversion in _versionList)
                {
                    //如果版本一样，则进行解析
                    if (itemversion.Attribute("version").Value == version)
                    {
                        if (itemversion.Elements("TableDTC").Count() > 0)
                        {
                            _EngineDTCDemo.DtcItems = new List<ItemDTC>();
                            var _itemDTC = from subitem in itemversion.Elements("TableDTC") select subitem;
                            foreach (var item in _itemDTC)
                            {
                                ItemDTC dtc = new ItemDTC();
                                dtc.Flag = item.Element("FLAG").Value.ToString();
                                dtc.Description = item.Element("DESCRIPTION").Value.ToString();
                                dtc.FixService = item.Element("FIXSERVICE").Value.ToString();
                                dtc.Degree = item.Element("Degree").Value.ToString();
                                dtc.Reason = item.Element("Reason").Value.ToString();
                                dtc.Result = item.Element("Result").Value.ToString();
                                dtc.Method = item.Element("METHOD").Value.ToString();
                                dtc.MethodAttention = item.Element("METHODAttentions").Value.ToString();
                                dtc.RelatedDataflow = item.Element("RelatedDataFlow").Value.ToString();
                                dtc.PicturePath = item.Element("PicturePath").Value.ToString();
                                dtc.RelatedDepartment = item.Element("RelatedDepartment").Value.ToString();
                                dtc.RelatedCase = item.Element("RelatedCase").Value.ToString();
                                _EngineDTCDemo.DtcItems.Add(dtc);
                            }

                        }
                    }
                }

                // The document is saved to the same path, encrypted when it was read encrypted.
                // Save runs only when every step above succeeded.
                if (bok && !DiagXMLDecrypt.XMLEncrypt(xdoc, ref xdoc))
                {
                    return -1;
                }
                // XDocument.Save replaces any existing file at path.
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
    #region DTC demo data format
    public class XML_EngineDTCDemo : FormatDTC
    {
        /// <summary>
        /// The list starts empty so the parse method can add rows without a null check. The setter
        /// can replace it, including with null.
        /// </summary>
        private List<FREEZEFRAME> freezeFrame = new List<FREEZEFRAME>();

        public List<FREEZEFRAME> FreezeFrame
        {
            get { return freezeFrame; }
            set { freezeFrame = value; }
        }
    }
    #endregion
}
