/*
 * Loads a variables file, decrypting it when DiagXMLDecrypt accepts it and otherwise reading it as
 * plain XML, and turns each Version under the VariableInform root into a struct_XML_VariablesInfo.
 * Each Table inside that Version becomes one VariableInfo holding seven strings. There is no
 * exception handling, so a missing file, bad XML, or any absent element or attribute throws
 * straight to the caller.
 */
using DiagEncrypt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.EMAS_SecrecyFlash
{
    public static class parse_XML_VariablesInfo
    {
        public static void parse_XML_VariablesInfoStruct(string path, out  List<struct_XML_VariablesInfo> VersionsVariablesInfor)
        {
            VersionsVariablesInfor = new List<struct_XML_VariablesInfo>();
            XDocument document = new XDocument();
            if (!DiagXMLDecrypt.XMLDecrypt(path, ref document))
            {
                document = XDocument.Load(path);
            }
            // Each Version element gives one list entry in document order; both of its attributes
            // are required.
            var versions = from version in document.Element("VariableInform").Elements("Version") select version;
            foreach (var version in versions)
            {
                struct_XML_VariablesInfo Versions_VariablesInfor = new struct_XML_VariablesInfo();
                Versions_VariablesInfor.version = version.Attribute("version").Value;
                Versions_VariablesInfor.VariableComposeMethod = version.Attribute("VariableComposeMethod").Value;
                Versions_VariablesInfor.VaraInfor = new List<VariableInfo>();
                // Every Table must have all seven child elements read below, or the .Value on a
                // null element throws.
                var items = from item in version.Elements("Table") select item;
                foreach (var iteminfo in items)
                {
                    VariableInfo varaInfor = new VariableInfo();
                    varaInfor.name = iteminfo.Element("name").Value;
                    varaInfor.address = iteminfo.Element("address").Value;
                    varaInfor.datalength = iteminfo.Element("datalength").Value;
                    varaInfor.Sign = iteminfo.Element("Sign").Value;
                    varaInfor.WriteToData = iteminfo.Element("WriteToData").Value;
                    varaInfor.Value = iteminfo.Element("Value").Value;
                    varaInfor.CheckSumNeedSeq = iteminfo.Element("CheckSumNeedSeq").Value;
                    Versions_VariablesInfor.VaraInfor.Add(varaInfor);
                }
                VersionsVariablesInfor.Add(Versions_VariablesInfor);
            }
        }

    }

    /// <summary>
    /// Fields default to empty strings and an empty list, so an instance built by hand is usable
    /// before any parse fills it.
    /// </summary>
    public class struct_XML_VariablesInfo
    {
        public string version = "";
        public string VariableComposeMethod = "";
        public List<VariableInfo> VaraInfor = new List<VariableInfo>();
    }

    public class VariableInfo
    {
        public string name = "";
        public string address = "";
        public string datalength = "";
        public string Sign = "";
        public string WriteToData = "";
        public string Value = "";
        public string CheckSumNeedSeq = "";
    }
}
