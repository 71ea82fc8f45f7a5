/*
 * Reads a DocumentElement XML file into a list of version records. Each record carries seven
 * string attributes plus two tables built from Sinfo and Dinfo entries. For every Version element,
 * the constructor fills a struct_xmlvari_version's attributes, then its Sinfo table, then its
 * Dinfo table, and appends it to the out parameter's Versions list. All values stay as the raw
 * strings from the file; nothing is parsed or range-checked.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_ShadowLocalExConfig
{
    public class parse_XML_ShadowLocalExConfig
    {
        private XDocument document;

        public parse_XML_ShadowLocalExConfig(string path, out struct_XML_ShadowLocalExConfig LocalExConfig)
        {
            this.document = new XDocument();
            LocalExConfig = new struct_XML_ShadowLocalExConfig();

            this.document = new XDocument();
            // If XMLDecrypt returns false, the path is loaded as plain XML, replacing the empty
            // document set just above.
            if (!DiagXMLDecrypt.XMLDecrypt(path, ref this.document))
            {
                this.document = XDocument.Load(path);
            }
            LocalExConfig.Versions =new List<struct_xmlvari_version> ();
            // Descendants finds Version elements at any depth below DocumentElement, in document
            // order, which is also the order of the Versions list.
            foreach (var item in from item in this.document.Element("DocumentElement").Descendants("Version") select item)
            {
                struct_xmlvari_version Version= new struct_xmlvari_version();
                // These seven attributes are required. A missing one makes Attribute return null
                // and Value throw NullReferenceException, which the constructor does not catch.
                Version.Sversion = item.Attribute("Sversion").Value;
                Version.Dversion = item.Attribute("Dversion").Value;
                Version.WriteType = item.Attribute("WriteType").Value;
                Version.VariableComposeMethod = item.Attribute("VariableComposeMethod").Value;
                Version.SversionAddOff = item.Attribute("SversionAddOff").Value;
                Version.DversionAddOff = item.Attribute("DversionAddOff").Value;
                Version.DFileFastModfy = item.Attribute("DFileFastModfy").Value;
                Version.TableSinfo = new List<struct_xml_data_Sinfo>();
                Version.TableDinfo = new List<struct_xml_data_Dinfo>();

                // Descendants matches Sinfo elements at any depth inside this Version, not only
                // direct children.
                foreach (var subitem2 in (from subitem2 in item.Descendants("Sinfo") select subitem2))
                 {
                    XElement sub2 = subitem2;
                    struct_xml_data_Sinfo sinfo = new struct_xml_data_Sinfo();

                    // FLAG, VarName, Address, Length and Value are required child elements, and a
                    // missing one throws out of the constructor.
                    sinfo.FLAG = sub2.Element("FLAG").Value;
                    sinfo.VarName= sub2.Element("VarName").Value;
                    sinfo.Address = sub2.Element("Address").Value;
                    sinfo.Length = sub2.Element("Length").Value;
                    sinfo.Value = sub2.Element("Value").Value;
                    // AfterTime is optional. When the element is absent, Element returns null,
                    // reading Value throws, and the catch stores "0" instead. An empty AfterTime
                    // element gives an empty string, not "0".
                    try
                    {
                        sinfo.AfterTime = sub2.Element("AfterTime").Value;
                    }
                    catch
                    {
                        sinfo.AfterTime = "0";
                    }
                    
                    Version.TableSinfo.Add(sinfo);
                }
                foreach (var subitem2 in (from subitem2 in item.Descendants("Dinfo") select subitem2))
                {
                    XElement sub2 = subitem2;
                    struct_xml_data_Dinfo Dinfo = new struct_xml_data_Dinfo();

                    Dinfo.FLAG = sub2.Element("FLAG").Value;
                    Dinfo.VarName = sub2.Element("VarName").Value;
                    Dinfo.Address = sub2.Element("Address").Value;
                    Dinfo.Length = sub2.Element("Length").Value;
                    Dinfo.Value = sub2.Element("Value").Value;
                    // Same AfterTime rule as for Sinfo: an absent element gives "0".
                    try
                    {
                        Dinfo.AfterTime = sub2.Element("AfterTime").Value;
                    }
                    catch
                    {
                        Dinfo.AfterTime = "0";
                    }

                    Version.TableDinfo.Add(Dinfo);
                }
                LocalExConfig.Versions.Add(Version);
            }
        }
    }
    public class struct_XML_ShadowLocalExConfig
    {
        public List<struct_xmlvari_version> Versions = new List<struct_xmlvari_version>();
    }

    public class struct_xmlvari_version
    {
        public string Sversion = "";
        public string Dversion = "";
        public string WriteType = "";
        public string VariableComposeMethod = "";
        public string SversionAddOff = "";
        public string DversionAddOff = "";
        public string DFileFastModfy = "";
        public List<struct_xml_data_Sinfo> TableSinfo  = new List<struct_xml_data_Sinfo>();
        public List<struct_xml_data_Dinfo> TableDinfo = new List<struct_xml_data_Dinfo>();
    }

    public class struct_xml_data_Sinfo
    {
        public string FLAG = "";
        public string VarName = "";
        public string Address = "";
        public string Length = "";
        public string Value = "";
        public string AfterTime = "";
    }
    public class struct_xml_data_Dinfo
    {
        public string FLAG = "";
        public string VarName = "";
        public string Address = "";
        public string Length = "";
        public string Value = "";
        public string AfterTime = "";
    }
}
