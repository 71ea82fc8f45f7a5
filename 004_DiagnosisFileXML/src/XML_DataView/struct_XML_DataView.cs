/*
 * Reads and rewrites the tip texts of a DataViewForm XML file, keyed by the key attribute of each
 * child of Tips. parse_XML_DataViewStruct loads the file, decrypting it when possible, and returns
 * every key with its text in a dictionary. set_XML_DataViewStruct reloads the file, replaces each
 * tip's text with the caller's value for that key, and saves it back to the same path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_DataView
{
    public class parse_XML_DataView
    {
        /// <summary>
        /// 解析提示标签
        /// </summary>
        /// <param name="path"></param>
        /// <param name="DataView"></param>
        /// <returns></returns>
        public static int parse_XML_DataViewStruct(string path, out struct_XML_DataView DataView)
        {
            DataView = new struct_XML_DataView();
            XDocument document = new XDocument();
            if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref document))
            {
                document = XDocument.Load(path);
            }
            DataView.DataViewTips = new Dictionary<string, string>();
            XElement version = document.Element("DataViewForm");
            var tipNodes = from item in version.Elements("Tips").Elements()
                           select item;
            foreach (var node in tipNodes)
            {
                // Dictionary.Add throws on a repeated key, so a file with duplicate tip keys ends
                // the parse with an exception.
                DataView.DataViewTips.Add(node.Attribute("key").Value, node.Value);
            }
            return 0;
        }
        /// <summary>
        /// 写入提示标签
        /// </summary>
        /// <param name="path"></param>
        /// <param name="DataViews"></param>
        /// <returns></returns>
        public static int set_XML_DataViewStruct(string path, struct_XML_DataView DataViews)
        {
            struct_XML_DataView DataView = new struct_XML_DataView();
            XDocument document = new XDocument();
            bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref document);
            if (!bok)
            {
                document = XDocument.Load(path);
            }
            DataView.DataViewTips = new Dictionary<string, string>();
            XElement version = document.Element("DataViewForm");
            var tipNodes = from item in version.Elements("Tips").Elements()
                           select item;
            foreach (var node in tipNodes)
            {
                DataView.DataViewTips.Add(node.Attribute("key").Value, node.Value);
                // Every key in the file must exist in DataViews.DataViewTips, or the indexer
                // throws KeyNotFoundException before anything is saved. Keys present only in the
                // caller's dictionary are ignored, because only existing nodes are rewritten.
                node.Value = DataViews.DataViewTips[node.Attribute("key").Value];
            }
            // A file that was read encrypted is encrypted again before it is saved.
            if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(document, ref document))
            {
                // Returns -1 when re-encryption fails, leaving the file on disk untouched.
                return -1;
            }
            document.Save(path);
            return 0;
        }
    }


    public class struct_XML_DataView
    {
        public Dictionary<string, string> DataViewTips = new Dictionary<string, string>();
    }
}
