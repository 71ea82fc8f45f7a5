/*
 * Reads a diagsmart XML file into upload versions, each holding five string attributes and a list
 * of segment records. For every Version element, the constructor copies its attributes. It then
 * turns each TableSegment inside it into a struct_xml_data with StartAddress, EndAddress,
 * StartAddressFile and EndAddressFile, and appends the version to ShadowUploadData.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_ShadowUpload
{
    public class parse_XML_ShadowUpload
    {
        private XDocument document;

        public parse_XML_ShadowUpload(string path, out struct_XML_ShadowUpload shadowUpload)
        {
            shadowUpload = new struct_XML_ShadowUpload();
            document = new XDocument();
            // When XMLDecrypt returns false, the file is loaded as plain XML instead.
            if (!DiagXMLDecrypt.XMLDecrypt(path, ref this.document))
            {
                this.document = XDocument.Load(path);
            }
            shadowUpload.ShadowUploadData = new List<struct_xml_version>();
            // Version elements are found at any depth below diagsmart, in document order.
            foreach (var item in (from item in this.document.Element("diagsmart").Descendants("Version")
                                   select item))
            {
                struct_xml_version xml_Version= new struct_xml_version();
                xml_Version.version = item.Attribute("version").Value;
                xml_Version.readby = item.Attribute("readby").Value;
                xml_Version.FLAG = item.Attribute("FLAG").Value;
                xml_Version.ConvertMethod = item.Attribute("ConvertMethod").Value;
                xml_Version.ENDIAN4FLAG = item.Attribute("ENDIAN4FLAG").Value;
                xml_Version.data = new List<struct_xml_data>();

                // TableSegment elements at any depth within this Version are read. A Version with
                // none keeps an empty data list.
                foreach (var subitem2 in (from subitem2 in item.Descendants("TableSegment") select subitem2))
                {
                    struct_xml_data xml_data= new struct_xml_data(); 
                    // All five segment attributes are required. A missing one makes Attribute
                    // return null and Value throw NullReferenceException out of the constructor.
                    // Addresses stay as strings.
                    xml_data.Segment = subitem2.Attribute("Segment").Value;
                    xml_data.StartAddress= subitem2.Attribute("StartAddress").Value;
                    xml_data.EndAddress = subitem2.Attribute("EndAddress").Value;
                    xml_data.StartAddressFile  = subitem2.Attribute("StartAddressFile").Value;
                    xml_data.EndAddressFile = subitem2.Attribute("EndAddressFile").Value;
                    xml_Version.data.Add(xml_data);
                }
                shadowUpload.ShadowUploadData.Add(xml_Version);
            }
        }
    }

    public class struct_XML_ShadowUpload
    {
        public List<struct_xml_version> ShadowUploadData= new List<struct_xml_version>();

    }

    public class struct_xml_version
    {
        public string version = "";
        public string readby = "";
        public string FLAG= "";
        public string ConvertMethod = "";
        public string ENDIAN4FLAG = "";
        public List<struct_xml_data> data = new List<struct_xml_data>();

    }
    public class struct_xml_data
    {
        public string Segment= "";
        public string StartAddress = "";
        public string EndAddress = "";
        public string StartAddressFile = "";
        public string EndAddressFile = "";
    }



}
