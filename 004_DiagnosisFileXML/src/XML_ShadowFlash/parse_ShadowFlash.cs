/*
 * Reads a shadow-flash XML file into a struct_ShadowFlash. The constructor loads the document,
 * copies the flash setting path with its optionselection attribute and the file path, then
 * collects the source version strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_ShadowFlash
{
    public class parse_ShadowFlash
    {
        private XDocument document;

        public parse_ShadowFlash(string path, out struct_ShadowFlash shadowFlash)
        {
            shadowFlash = new struct_ShadowFlash();
            document = new XDocument();
            // When XMLDecrypt returns false, the file is read as plain XML instead. Either way, a
            // ShadowFlash root is expected, and a missing element or attribute throws
            // NullReferenceException out of the constructor.
            if (!DiagXMLDecrypt.XMLDecrypt(path, ref this.document))
            {
                this.document = XDocument.Load(path);
            }
            shadowFlash.FlashSettingPath = this.document.Element("ShadowFlash").Element("FlashSettingPath").Value;
            shadowFlash.optionselection = this.document.Element("ShadowFlash").Element("FlashSettingPath").Attribute("optionselection").Value;
            shadowFlash.FilePath = this.document.Element("ShadowFlash").Element("FilePath").Value;
            shadowFlash.SourceVersions = new List<string>();
            // Take(1) keeps only the first SourceVersions element. With two such blocks, only the
            // first one's SourceVersion children are added.
            foreach (var item in (from item in this.document.Element("ShadowFlash").Elements("SourceVersions").Take(1).Elements("SourceVersion")
                                  select item))
            {
                shadowFlash.SourceVersions.Add(item.Value);
            }
        }
    }

    public class struct_ShadowFlash
    {
        public string FilePath;
        public string FlashSettingPath;
        public string optionselection;
        public List<string> SourceVersions = new List<string>();

    }
}
