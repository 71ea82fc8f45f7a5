/*
 * Fills an XML_UD_Main from a configuration file and reports the outcome as a status code instead
 * of throwing. The file is first passed to DiagXMLDecrypt.XMLDecrypt, and only when that returns
 * false is it loaded as plain XML. Text values are then read from children of Function/MainForm,
 * followed by the Protocols list and the Tips map. The method returns 0 on success and -1 on any
 * exception.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_UD_Main
{
    public class Parse_XML_UD_Main
    {
        /// <summary>
        /// _Form is created before the try, so it is never null on return, even for -1; on failure
        /// it holds only what was assigned before the error, so callers must check the result
        /// first.
        /// </summary>
        public static int parse_XML_Form(string path, out XML_UD_Main _Form)
        {
            _Form = new XML_UD_Main();
            try
            {
                XDocument doc = new XDocument();
                // When decryption reports success, the document passed back through ref is used.
                // On false, the file is treated as plain XML, and a load failure there also ends
                // in -1.
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref doc))
                    doc = XDocument.Load(path);
                // If Function or MainForm is absent, Element returns null and the dereference
                // throws, giving -1.
                var fun = doc.Element("Function").Element("MainForm");

                // Each of these elements is required: a missing one makes Element return null and
                // .Value throw, so parsing stops at the first gap. Value is the element's full
                // text, so an empty element gives an empty string.
                _Form.AlertCaptionText = fun.Element("AlertCaptionText").Value;
                _Form.Name = fun.Element("Name").Value;
                _Form.Version = fun.Element("Version").Value;
                _Form.IconPath = fun.Element("IconPath").Value;
                _Form.ToolText = fun.Element("ToolText").Value;
                _Form.CommuSetText = fun.Element("CommuSetText").Value;
                _Form.HelpText = fun.Element("HelpText").Value;
                _Form.HelpDocText = fun.Element("HelpDocText").Value;
                _Form.ConnectText = fun.Element("ConnectText").Value;
                _Form.DisConnectText = fun.Element("DisConnectText").Value;
                _Form.OverViewText = fun.Element("OverViewText").Value;
                _Form.DiagDataText = fun.Element("DiagDataText").Value;
                _Form.DTCText = fun.Element("DTCText").Value;
                _Form.ClearDTCText = fun.Element("ClearDTCText").Value;
                _Form.FreezeFrameText = fun.Element("FreezeFrameText").Value;
                _Form.OBDTestText = fun.Element("OBDTestText").Value;
                _Form.InforText = fun.Element("InforText").Value;
                _Form.ChooseText = fun.Element("ChooseText").Value;
                _Form.SingleReadText = fun.Element("SingleReadText").Value;
                _Form.CycleReadText = fun.Element("CycleReadText").Value;
                _Form.ECUAddressText = fun.Element("ECUAddressText").Value;
                _Form.ParaNameText = fun.Element("ParaNameText").Value;
                _Form.ParaValueText = fun.Element("ParaValueText").Value;
                _Form.UnitText = fun.Element("UnitText").Value;

                _Form.DTCNumText = fun.Element("DTCNumText").Value;
                _Form.DTCDescriptionText = fun.Element("DTCDescriptionText").Value;
                _Form.DTCDegreeText = fun.Element("DTCDegreeText").Value;
                _Form.DTCStatusText = fun.Element("DTCStatusText").Value;
                _Form.ClearResultText = fun.Element("ClearResultText").Value;
                _Form.ClearSuccessText = fun.Element("ClearSuccessText").Value;
                _Form.ClearFailText = fun.Element("ClearFailText").Value;
                _Form.CommentNameText = fun.Element("CommentNameText").Value;
                _Form.MinValueText = fun.Element("MinValueText").Value;
                _Form.MaxValueText = fun.Element("MaxValueText").Value;
                _Form.ResultText = fun.Element("ResultText").Value;
                _Form.TestNameText = fun.Element("TestNameText").Value;
                _Form.TestResultText = fun.Element("TestResultText").Value;
                _Form.ReadinessStateText = fun.Element("ReadinessStateText").Value;
                _Form.GroupDescriptionText = fun.Element("GroupDescriptionText").Value;
                _Form.SPNDescriptionText = fun.Element("SPNDescriptionText").Value;
                _Form.FMIDescriptionText = fun.Element("FMIDescriptionText").Value;
                _Form.OCText = fun.Element("OCText").Value;
                _Form.TestValueText = fun.Element("TestValueText").Value;
                _Form.ComponentIDText = fun.Element("ComponentIDText").Value;



                _Form.Protocols = new List<string>();
                // Every child of every Protocols element is taken, whatever its name, in document
                // order. With no Protocols element the list stays empty and no error occurs.
                var ps = from item in fun.Elements("Protocols").Elements() select item;
                foreach (XElement p in ps)
                {
                    XElement item = p;
                    _Form.Protocols.Add(item.Value);
                }

                ps = from item in fun.Elements("Tips").Elements() select item;
                _Form.Tips = new Dictionary<string, string>();
                foreach (XElement p in ps)
                {
                    XElement item = p;
                    // Each Tips child must carry a key attribute, and keys must be unique. A
                    // missing key, or a repeated one rejected by Dictionary.Add, returns -1 with
                    // Tips partly filled. For example, a child with key="conn" and text "Check
                    // cable" gives Tips["conn"] = "Check cable".
                    _Form.Tips.Add(item.Attribute("key").Value.ToString(),item.Value);
                }
                
            }
            catch (System.Exception)
            {
                return -1;
            }
            return 0;
        }
    }
}
