/*
 * Reads every AddressScope element found anywhere under the diagsmart root and copies its Segment,
 * SRCStartAddress, SRCEndAddress and OFFSet attributes, as raw strings, into four parallel lists,
 * so index i of each list belongs to the same scope. It returns 0 when all scopes are read and -1
 * on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_Flash
{
    public class parse_XML_UDS_KWP_ShandowDataDeal
    {
        public static int Parse_XML_UDS_KWP_ShandowDataDeal(string path, out XML_UDS_KWP_ShandowDataDeal _UDS_KWPForm)
        {
            // The lists are created before the try, so the caller gets non-null lists even when -1
            // comes back.
            _UDS_KWPForm = new XML_UDS_KWP_ShandowDataDeal();
            _UDS_KWPForm.Segment = new List<string>();
            _UDS_KWPForm.SrcStartAddress = new List<string>();
            _UDS_KWPForm.SrcEndAddress = new List<string>();
            _UDS_KWPForm.OffSet = new List<string>();            
            try
            {
                XDocument xdocument = new XDocument();
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xdocument))
                {
                    xdocument = XDocument.Load(path);
                }                
                var moduleNodes = from item in xdocument.Element("diagsmart").Descendants("AddressScope")
                                  select item;

                foreach (var moduleNode in moduleNodes)
                {
                    // A missing attribute throws here; if the fourth scope lacks SRCStartAddress,
                    // Segment ends with 4 entries and the others with 3.
                    _UDS_KWPForm.Segment.Add(moduleNode.Attribute("Segment").Value);
                    _UDS_KWPForm.SrcStartAddress.Add(moduleNode.Attribute("SRCStartAddress").Value);
                    _UDS_KWPForm.SrcEndAddress.Add(moduleNode.Attribute("SRCEndAddress").Value);
                    _UDS_KWPForm.OffSet.Add(moduleNode.Attribute("OFFSet").Value);
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
    }
}
