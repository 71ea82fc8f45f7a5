/*
 * Reads an XML file whose root is diagsmart into a list of address scopes. Each AddressScope child
 * of the root becomes one AddressScope object, with its six attributes copied as unconverted
 * strings. The constructor fills the out parameter, and struct_ShadowReadFileVersion only wraps
 * the list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_ShadowFlash
{
    public class parse_ShadowReadFileVersion
    {
        private XDocument document;

        public parse_ShadowReadFileVersion(string path, out struct_ShadowReadFileVersion shadowReadFileVersion)
        {
            shadowReadFileVersion = new struct_ShadowReadFileVersion();
            document = new XDocument();
            if (!DiagXMLDecrypt.XMLDecrypt(path, ref this.document))
            {
                this.document = XDocument.Load(path);
            }
            shadowReadFileVersion.AddressScopes = new List<AddressScope>();
            // Elements reads only direct children of diagsmart, so AddressScope elements nested
            // deeper are skipped. A root with no such children gives an empty list.
            foreach (var item in (from item in this.document.Element("diagsmart").Elements("AddressScope")
                                  select item))
            {
                AddressScope readFileScope = new AddressScope();
                // Every attribute is required. Attribute returns null when one is absent, and
                // reading Value then throws NullReferenceException out of the constructor.
                readFileScope.Segment = item.Attribute("Segment").Value;
                readFileScope.StartAddress = item.Attribute("StartAddress").Value;
                readFileScope.EndAddress= item.Attribute("EndAddress").Value;
                readFileScope.Format = item.Attribute("Format").Value;
                readFileScope.KeyString= item.Attribute("KeyString").Value;
                readFileScope.Length = item.Attribute("Length").Value;
                shadowReadFileVersion.AddressScopes.Add(readFileScope);
            }
        }
    }

    public class struct_ShadowReadFileVersion
    {
        public List<AddressScope> AddressScopes = new List<AddressScope>();

    }

    public class AddressScope
    {
        public string Segment;
        public string StartAddress;

        public string EndAddress;

        public string Format;

        public string KeyString;

        public string Length;


    }


}
