/*
 * Reads J1939 data-link settings from an XML file that may be stored encrypted, and fills a new
 * J1939DataLinkXMLPara from the child elements of the SAE_J1939 root.
 */
using System;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_Protocol.Link.XML_Link_J1939
    {
        public class XML_Link_J1939
            {
                public static int GetJ1939DataLinkXMLParas(string path, out J1939DataLinkXMLPara j1939DataLinkXMLPara)
                    {
                        j1939DataLinkXMLPara = new J1939DataLinkXMLPara();
                        XDocument xd = new XDocument();
                        // Decryption is tried first; when XMLDecrypt returns false, the same path
                        // is loaded as plain XML, so unencrypted files also work.
                        if (DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xd))
                            { }
                        else
                            {
                                xd = XDocument.Load(path);
                            }

                        // If the root or any child element is missing, Element returns null and
                        // the .Value access throws; nothing here catches it, so the exception
                        // reaches the caller.
                        XElement xe = xd.Element("SAE_J1939");
                        // Parsed as hex, so the text "1A" gives 26; a value above FF throws
                        // OverflowException.
                        j1939DataLinkXMLPara.ECUID = Convert.ToByte(xe.Element("ECUID").Value, 16);
                        j1939DataLinkXMLPara.SA = Convert.ToByte(xe.Element("SA").Value, 16);
                        j1939DataLinkXMLPara.PS = Convert.ToByte(xe.Element("PS").Value, 16);
                        j1939DataLinkXMLPara.DTPSofBAM = Convert.ToByte(xe.Element("DTPSofBAM").Value, 16);
                        // This field and the next two are parsed as decimal, so "250" gives 250.
                        j1939DataLinkXMLPara.TimeOut = Convert.ToInt32(xe.Element("TimeOut").Value);
                        j1939DataLinkXMLPara.transProtocalPrio = Convert.ToByte(xe.Element("transProtocalPrio").Value);
                        j1939DataLinkXMLPara.perCTSMaxPackage = Convert.ToByte(xe.Element("perCTSMaxPackage").Value);

                        // The method returns 0 whenever it returns; failures show up only as
                        // exceptions.
                        return 0;
                    }
            }
    }
