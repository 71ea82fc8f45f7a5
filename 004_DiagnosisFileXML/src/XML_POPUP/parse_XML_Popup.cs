using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_POPUP
{
    public class parse_XML_Popup
    {
        /// <summary>
        /// Loads every "Tips" element under "POPUPForm" into Popup.Tips, keyed by its "key"
        /// attribute. It always returns 0. A duplicate or missing key throws.
        /// </summary>
        public static int parse_XML_PopupStruct(string path, out struct_XML_Popup Popup)
        {
            Popup = new struct_XML_Popup();
            XDocument xmlDoc = new XDocument();
            // The file may be encrypted. If decryption fails it is loaded as plain XML.
            if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xmlDoc))
            {
                xmlDoc = XDocument.Load(path);
            }
            Popup.Tips = new Dictionary<string, string>();
            var parameterInfos = from item in xmlDoc.Element("POPUPForm").Elements("Tips")
                                 select item;
            foreach (var parameter in parameterInfos)
            {
                Popup.Tips.Add(parameter.Attribute("key").Value, parameter.Value);
            }

            int returnCode = 0;//function return code

            return returnCode;
        }

        /// <summary>
        /// Overwrites each tip already in the file with the value from Popups under the same key,
        /// then saves the file, encrypted again when it was read through decryption, and returns
        /// -1 when that encryption fails. Keys found only in Popups are not added.
        /// </summary>
        public static int set_XML_PopupStruct(string path, struct_XML_Popup Popups)
        {
            struct_XML_Popup Popup = new struct_XML_Popup();
            XDocument xmlDoc = new XDocument();
            bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xmlDoc);
            if (!bok)
            {
                xmlDoc = XDocument.Load(path);
            }
            Popup.Tips = new Dictionary<string, string>();
            var tips = xmlDoc.Element("POPUPForm");
            var parameterInfos = from item in tips.Elements("Tips")
                                 select item;
            foreach (var parameter in parameterInfos)
            {
                Popup.Tips.Add(parameter.Attribute("key").Value, parameter.Value);
                // Throws KeyNotFoundException if Popups lacks a key the file has, and then nothing
                // is saved.
                parameter.Value = Popups.Tips[parameter.Attribute("key").Value];
            }

            if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xmlDoc, ref xmlDoc))
            {
                return -1;
            }
            xmlDoc.Save(path);
            int returnCode = 0;//function return code
            return returnCode;
        }
    }
}
