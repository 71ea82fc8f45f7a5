/*
 * Reads a diagsmart XML file into a struct_XML_DCMInfo: the version attribute of its Version
 * element, plus one VariableInfo for each TableSegment found below Version. All the work happens
 * in the parse_XML_DCMInfo constructor, which returns the result through its out parameter. The
 * two data classes only hold strings and default them to empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_DCMInfo
{
    public class parse_XML_DCMInfo
    {
        XDocument document;

        public parse_XML_DCMInfo(string path, out struct_XML_DCMInfo DCMInfor)
        {
            DCMInfor = new struct_XML_DCMInfo();
            document = new XDocument();
            // When XMLDecrypt returns false, the same path is loaded as plain XML; a failing load
            // throws out of the constructor.
            if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref document))
            {
                document = XDocument.Load(path);
            }
            DCMInfor.version = document.Element("diagsmart").Element("Version").Attribute("version").Value;
            DCMInfor.DCMInfor = new List<VariableInfo>();

            // Descendants finds TableSegment at any depth under Version, in document order; a
            // segment lacking any of the four attributes makes .Value throw.
            var DCMData_B = from item in document.Element("diagsmart").Element("Version").Descendants("TableSegment")
                            select item;
            VariableInfo DCMInfo;
            foreach (var DCMData_B_Item in DCMData_B)
            {
                DCMInfo = new VariableInfo();
                DCMInfo.Name = DCMData_B_Item.Attribute("Name").Value;
                DCMInfo.StartAddress = DCMData_B_Item.Attribute("StartAddress").Value;
                DCMInfo.Length = DCMData_B_Item.Attribute("Length").Value;
                DCMInfo.InnerValue = DCMData_B_Item.Attribute("InnerValue").Value;
                DCMInfor.DCMInfor.Add(DCMInfo);
            }
        }

    }

    public class struct_XML_DCMInfo
    {
        public string version = "";

        public List<VariableInfo> DCMInfor = new List<VariableInfo>();
    }


    public class VariableInfo
    {
        public string Name = "";
        public string StartAddress = "";
        public string Length = "";
        public string InnerValue = "";

    }
}
