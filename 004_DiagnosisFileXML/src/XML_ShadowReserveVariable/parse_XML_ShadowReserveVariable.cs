/*
 * Reads a Reserve XML file into a list of versions. Each version has five string attributes and
 * two tables of variable entries, one filled from TableRead elements and one from TableWrite
 * elements. For every Version element, the constructor builds a struct_xmlvari_version, fills its
 * attributes, read table and write table, then appends it to ShadowReserveVariableData. Values are
 * kept as raw strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_ShadowReserveVariable
{
    public class parse_XML_ShadowReserveVariable
    {
        private XDocument document;

        public parse_XML_ShadowReserveVariable(string path, out struct_XML_ShadowReserveVariable ReserveVariables)
        {
            this.document = new XDocument();
            ReserveVariables = new struct_XML_ShadowReserveVariable();

            this.document = new XDocument();
            // When XMLDecrypt returns false, the file is loaded as plain XML, replacing the empty
            // document created above.
            if (!DiagXMLDecrypt.XMLDecrypt(path, ref this.document))
            {
                this.document = XDocument.Load(path);
            }
            ReserveVariables.ShadowReserveVariableData =new List<struct_xmlvari_version> ();
            // Descendants finds Version elements at any depth under Reserve. A missing Reserve
            // root makes Element return null, and the query throws NullReferenceException.
            foreach (var item in from item in this.document.Element("Reserve").Descendants("Version") select item)
            {
                struct_xmlvari_version Version= new struct_xmlvari_version();
                // All five attributes are required. An absent one throws NullReferenceException
                // from Value, and the partly built version is never added.
                Version.version = item.Attribute("version").Value;
                Version.readby = item.Attribute("readby").Value;
                Version.FLAG = item.Attribute("FLAG").Value;
                Version.ConvertMethod = item.Attribute("ConvertMethod").Value;
                Version.ENDIAN4FLAG = item.Attribute("ENDIAN4FLAG").Value;
                Version.TableRead = new List<struct_xml_data_r>();
                Version.TableWrite = new List<struct_xml_data_w>();

                // Each TableRead element at any depth under this Version becomes one
                // struct_xml_data_r. All eight child elements are required, and none has a
                // default.
                foreach (var subitem2 in (from subitem2 in item.Descendants("TableRead") select subitem2))
                 {
                     XElement sub2 = subitem2;
                     struct_xml_data_r rd = new struct_xml_data_r();

                     rd.FLAG = sub2.Element("FLAG").Value;
                     rd.VariableName= sub2.Element("VariableName").Value;
                     rd.ID = sub2.Element("ID").Value;
                     rd.Length = sub2.Element("Length").Value;
                     rd.SESSION = sub2.Element("SESSION").Value;
                     rd.MODE = sub2.Element("MODE").Value;
                     rd.SECURITYACCESSDATARECORD = sub2.Element("SECURITYACCESSDATARECORD").Value;
                     rd.Delay = sub2.Element("Delay").Value;
                     Version.TableRead.Add(rd);
                 }
                // Write entries read the same eight child elements as read entries, but from
                // TableWrite elements and into a separate list.
                foreach (var subitem2 in (from subitem2 in item.Descendants("TableWrite") select subitem2))
                {
                    XElement sub2 = subitem2;
                    struct_xml_data_w wt = new struct_xml_data_w();

                    wt.FLAG = sub2.Element("FLAG").Value;
                    wt.VariableName = sub2.Element("VariableName").Value;
                    wt.ID = sub2.Element("ID").Value;
                    wt.Length = sub2.Element("Length").Value;
                    wt.SESSION = sub2.Element("SESSION").Value;
                    wt.MODE = sub2.Element("MODE").Value;
                    wt.SECURITYACCESSDATARECORD = sub2.Element("SECURITYACCESSDATARECORD").Value;
                    wt.Delay = sub2.Element("Delay").Value;
                    Version.TableWrite.Add(wt);
                }
                ReserveVariables.ShadowReserveVariableData.Add(Version);
            }
        }
    }
    public class struct_XML_ShadowReserveVariable
    {
        public List<struct_xmlvari_version> ShadowReserveVariableData = new List<struct_xmlvari_version>();
    }

    /// <summary>
    /// Distinct from the struct_xmlvari_version in the XML_ShadowLocalExConfig namespace, which
    /// holds different fields. Code importing both namespaces must qualify the name to avoid an
    /// ambiguity error.
    /// </summary>
    public class struct_xmlvari_version
    {
        public string version = "";
        public string readby = "";
        public string FLAG = "";
        public string ConvertMethod = "";
        public string ENDIAN4FLAG = "";
        public List<struct_xml_data_r> TableRead  = new List<struct_xml_data_r>();
        public List<struct_xml_data_w> TableWrite = new List<struct_xml_data_w>();
    }

    public class struct_xml_data_r
    {
        public string FLAG = "";
        public string VariableName = "";
        public string ID = "";
        public string Length = "";
        public string SESSION = "";
        public string MODE = "";
        public string SECURITYACCESSDATARECORD = "";
        public string Delay = "";
    }
    public class struct_xml_data_w
    {
        public string FLAG = "";
        public string VariableName = "";
        public string ID = "";
        public string Length = "";
        public string SESSION = "";
        public string MODE = "";
        public string SECURITYACCESSDATARECORD = "";
        public string Delay = "";
    }

}
