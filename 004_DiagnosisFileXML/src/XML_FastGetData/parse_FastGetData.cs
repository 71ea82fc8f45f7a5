/*
 * Reads and writes a fast-data index file in which each Version element pairs order numbers with
 * data file names. The path-taking constructor loads the file, decrypting it when DiagXMLDecrypt
 * accepts it and otherwise reading plain XML, and fills the out struct. It has no exception
 * handling, so load or structure errors throw from the constructor. The three-string constructor
 * only stores keys, which SetConfigSelected needs to encrypt the document it builds. Writing
 * therefore requires an instance made with that constructor.
 */
using DiagEncrypt;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_FastGetData
{
    public class parse_FastGetData
    {
        /// <summary>
        /// Assigned only by the loading constructor; SetConfigSelected works on its own local
        /// document.
        /// </summary>
        private XDocument document;
        /// <summary>
        /// pkey and key are passed to Encrypt in SetConfigSelected; they are set only by the
        /// three-string constructor.
        /// </summary>
        private string pkey;
        private string sck;
        private string key;

        /// <summary>
        /// dll加密调用的构造函数
        /// </summary>
        /// <param name="pulickey"></param>
        /// <param name="securk"></param>
        /// <param name="key"></param>
        public parse_FastGetData(
            string pulickey,
            string securk,
            string key)
        {
            pkey = pulickey;
            sck = securk;
            this.key = key;
        }

        /// <summary>
        /// dll调用的构造函数
        /// </summary>
        /// <param name="path"></param>
        /// <param name="fastgetdatainfo"></param>
        public parse_FastGetData(string path, out struct_FastGetData fastgetdatainfo)
        {
            fastgetdatainfo = new struct_FastGetData();
            document = new XDocument();
            if (!DiagXMLDecrypt.XMLDecrypt(path, ref document))
            {
                document = XDocument.Load(path);
            }

            fastgetdatainfo.DataFileVersionList = new List<struct_Version>();
            // Each Version gives one struct_Version; its version attribute and each Table's
            // OrderNum and FileName children are required, or the .Value on null throws.
            var subitems = from item in document.Element("FastGetData").Elements("Version")
                           select item;
            foreach (var info in subitems)
            {
                var Info_Update = new struct_Version();
                Info_Update.Version = info.Attribute("version").Value;
                Info_Update.OrderNumberList = new List<string>();
                Info_Update.DataFileList = new List<string>();
                var subsubitems = from subitem in info.Elements("Table")
                                  select subitem;
                foreach (var subsubinfo in subsubitems)
                {
                    // The two lists are filled in step, so index i of OrderNumberList belongs with
                    // index i of DataFileList.
                    Info_Update.OrderNumberList.Add(subsubinfo.Element("OrderNum").Value);
                    Info_Update.DataFileList.Add(subsubinfo.Element("FileName").Value);
                }

                fastgetdatainfo.DataFileVersionList.Add(Info_Update);
            }
        }

        /// <summary>
        /// Returns 0 once the file is written and 4 if building, encrypting or saving the document
        /// throws; the existing file is deleted only after encryption has succeeded.
        /// </summary>
        public int SetConfigSelected(string DocumentPath, struct_FastGetData fastgetdatainfo)
        {
            try
            {
                XDocument document = new XDocument();
                XElement root = new XElement("FastGetData");
                document.Add(root);
                foreach (var info in fastgetdatainfo.DataFileVersionList)
                {
                    XElement subroot = new XElement("Version");
                    XAttribute x_version = new XAttribute("version", "");
                    x_version.Value = info.Version;
                    // The loop is driven by OrderNumberList.Count. With 3 order numbers and 2 file
                    // names, DataFileList[2] throws at i = 2, the method returns 4 and nothing is
                    // written. With extra file names, the surplus is silently dropped.
                    for (int i = 0; i < info.OrderNumberList.Count; i++)
                    {
                        XElement subsubroot = new XElement("Table");
                        XElement x_Number = new XElement("OrderNum");
                        // XElement.Value rejects null, so a null order number or file name also
                        // ends in 4.
                        x_Number.Value = info.OrderNumberList[i];
                        subsubroot.Add(x_Number);
                        XElement x_Filenme = new XElement("FileName");
                        x_Filenme.Value = info.DataFileList[i];
                        subsubroot.Add(x_Filenme);
                        subroot.Add(subsubroot);
                    }
                    // The attribute is added after the Table children, but XML serialization still
                    // places it in the Version start tag. A null info.Version throws when assigned
                    // above.
                    subroot.Add(x_version);
                    root.Add(subroot);
                }

                var NewDocument = new XDocument();
                try
                {
                    DiagXMLEncrypt xMLEncrypt = new DiagXMLEncrypt();
                    NewDocument = xMLEncrypt.Encrypt(pkey, document, key);
                    // Once the old file is deleted, a failing Save leaves no file at DocumentPath,
                    // though the method still returns 4.
                    if (File.Exists(DocumentPath))
                    {
                        File.Delete(DocumentPath);
                    }
                    NewDocument.Save(DocumentPath);
                }
                catch
                {
                    return 4;
                }

                return 0;
            }
            catch (Exception)
            {
                return 4;
            }
        }
    }

    /// <summary>
    /// The list starts empty, so an instance can be filled and passed to SetConfigSelected without
    /// a prior parse.
    /// </summary>
    public class struct_FastGetData
    {
        public List<struct_Version> DataFileVersionList = new List<struct_Version>();
    }
    /// <summary>
    /// The two lists are parallel, and SetConfigSelected expects DataFileList to be at least as
    /// long as OrderNumberList.
    /// </summary>
    public class struct_Version
    {
        public string Version;
        public List<string> OrderNumberList = new List<string>();
        public List<string> DataFileList = new List<string>();
    }
}
