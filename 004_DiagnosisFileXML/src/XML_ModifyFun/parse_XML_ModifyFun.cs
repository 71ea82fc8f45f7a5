/*
 * Reads the version and a semicolon-separated targetbutton list from diagsmart/Version, using
 * XMLDecrypt first and a plain load of the file when it returns false.
 */
using DiagEncrypt;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_ModifyFun
{
    public class struct_XML_ModifyFun
    {
        public string version = "";
        public List<string> targetbuttons = new List<string>();
    }
    public class parse_XML_ModifyFun
    {
        public static void parse_XML_ModifyFunInfo(string path, out struct_XML_ModifyFun ModifyFunInfor)
        {
            ModifyFunInfor = new struct_XML_ModifyFun();
            // The document starts empty and is not loaded before XMLDecrypt, so its content comes
            // only from that call or the fallback load.
            XDocument xdoc = new XDocument();
            if (!DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
            {
                xdoc = XDocument.Load(path);
            }
            ModifyFunInfor.version = xdoc.Element("diagsmart").Element("Version").Attribute("version").Value;
            ModifyFunInfor.targetbuttons = new List<string>();
            string str = xdoc.Element("diagsmart").Element("Version").Attribute("targetbutton").Value;
            // RemoveEmptyEntries drops blanks, so "a;;b;" yields [a, b].
            ModifyFunInfor.targetbuttons = str.Split(new string[] { ";" }, System.StringSplitOptions.RemoveEmptyEntries).ToList();

        }
    }
}
