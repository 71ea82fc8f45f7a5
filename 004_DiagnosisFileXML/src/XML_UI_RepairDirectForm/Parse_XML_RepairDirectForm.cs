/*
 * Reads and writes the RepairDirect section of a diagnosis XML file. Both methods first try
 * DiagXMLDecrypt and fall back to loading the file as plain XML. Both return 0 on success and -1
 * on any exception. The parser builds an XML_RepairDirectForm from six text children, then a
 * system → ECU → item tree taken from nested RepairDirectSystem, RepairDirectEcu and
 * RepairDirectItem elements, and then the tips. The writer walks the same tree in the same order,
 * pairs each element with the caller's data by list position, overwrites texts and names, and
 * saves.
 */
using DiagnosisFile_XML.XML_UI_RepairDirect;
using DiagnosisFile_XML.XML_UI_RepairDirectForm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_UI_RepairDirectForm
{
    public class Parse_XML_RepairDirectForm
    {
        public static int parse_XML_RepirDataForm(string path, out XML_RepairDirectForm repairdocForm)
        {
            // The result is assigned before the try block, so the out parameter is always set;
            // after a -1 it may hold only the parts read before the failure.
            repairdocForm = new XML_RepairDirectForm();
            //读取文件验证是否加密
            try
            {
                XDocument xdoc = new XDocument();
                // If decryption does not succeed, the same path is loaded as ordinary XML.
                if (!DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
                {
                    xdoc = XDocument.Load(path);
                }

                // A missing Function or RepairDirect element, or any of the six text children,
                // yields null, and the following .Value throws; the method then returns -1.
                XElement repairDirect = xdoc.Element("Function").Element("RepairDirect");    
                repairdocForm.RepairDirectText = repairDirect.Element("RepairDirectText").Value;
                repairdocForm.PossibleDTCReason = repairDirect.Element("PossibleDTCReason").Value;
                repairdocForm.RelatedDataFlow = repairDirect.Element("RelatedDataFlow").Value;
                repairdocForm.RelatedEvent = repairDirect.Element("RelatedEvent").Value;
                repairdocForm.CommonFault = repairDirect.Element("CommonFault").Value;
                repairdocForm.RepairDirect2Symp = repairDirect.Element("RepairDirect2Symp").Value;
                
                repairdocForm.Systems = new List<RepairDirectsystem>();
                // Only direct RepairDirectSystem children are taken, in document order; a file
                // with none gives an empty list rather than null.
                IEnumerable<XElement> Repairsystem = from item in repairDirect.Elements("RepairDirectSystem") select item;
                foreach(XElement element in Repairsystem)
                {
                    RepairDirectsystem repairsystem = new RepairDirectsystem();
                    // The name and id attributes are required on every system, ECU and item; a
                    // missing one throws and the parse returns -1.
                    repairsystem.Name = element.Attribute("name").Value.ToString();
                    repairsystem.ID = element.Attribute("id").Value;

                    IEnumerable<XElement> element2 = from item in element.Elements("RepairDirectEcu") select item;
                    repairsystem.Ecu = new List<RepairDirectECU>();
                    foreach (XElement repairdirectecu in element2)
                    {
                        RepairDirectECU ecu = new RepairDirectECU();
                        ecu.Name = repairdirectecu.Attribute("name").Value.ToString();
                        ecu.ID = repairdirectecu.Attribute("id").Value.ToString();
                        IEnumerable<XElement> repairdirectItem = from item2 in repairdirectecu.Elements("RepairDirectItem") select item2;
                        // The ECU is added to its system before its items are filled, and the list
                        // holds the same object, so the items still show up through the system.
                        repairsystem.Ecu.Add(ecu);
                        ecu.Items = new List<RepairDirectItem>();
                        foreach (XElement rapairdata in repairdirectItem)
                        {
                            RepairDirectItem item = new RepairDirectItem();
                            item.Name = rapairdata.Attribute("name").Value.ToString();
                            item.Path = new List<string>();
                            // Path always holds three entries in this order: index 0 is
                            // reason_filename, 1 is dataflow_filename and 2 is eg_filename. All
                            // three child elements are required.
                            item.Path.Add(rapairdata.Element("reason_filename").Value);
                            item.Path.Add(rapairdata.Element("dataflow_filename").Value);
                            item.Path.Add(rapairdata.Element("eg_filename").Value);
                            ecu.Items.Add(item);
                        }
                    }
                    repairdocForm.Systems.Add(repairsystem);
                }
                var elements = from item in repairDirect.Elements("Tips").Elements() select item;
                repairdocForm.Tips = new Dictionary<String, String>();
                foreach (XElement element in elements)
                {
                    // A repeated tip key makes Add throw, so the whole parse returns -1.
                    repairdocForm.Tips.Add(element.Attribute("key").Value.ToString(), element.Value);
                }
            }
            catch (Exception)
            {
                //状态返回
                return -1;
            }
            return 0;
            
        }

        /// <summary>
        /// Copies the caller's six texts, the system, ECU and item names and the tips onto the file. Ids and
        /// file names are left as they are.
        /// </summary>
        public static int set_XML_RepirDataForm(string path, XML_RepairDirectForm repairdocForms)
        {
            XML_RepairDirectForm repairdocForm = new XML_RepairDirectForm();
            //读取文件验证是否加密
            try
            {
                XDocument xdoc = new XDocument();
                // The decryption result is kept because it decides, just before saving, whether
                // the document must be encrypted again.
                bool bok = DiagXMLDecrypt.XMLDecrypt(path, ref xdoc);
                if (!bok)
                {
                    xdoc = XDocument.Load(path);
                }
                XElement repairDirects = xdoc.Element("Function").Element("RepairDirect");
                repairdocForm.RepairDirectText = repairDirects.Element("RepairDirectText").Value;
                // Each text is first read and then replaced by the caller's value. The
                // XElement.Value setter rejects null, so a null text in the caller's form throws,
                // returns -1, and nothing is saved.
                repairDirects.Element("RepairDirectText").Value = repairdocForms.RepairDirectText;
                repairdocForm.PossibleDTCReason = repairDirects.Element("PossibleDTCReason").Value;
                repairDirects.Element("PossibleDTCReason").Value = repairdocForms.PossibleDTCReason;
                repairdocForm.RelatedDataFlow = repairDirects.Element("RelatedDataFlow").Value;
                repairDirects.Element("RelatedDataFlow").Value = repairdocForms.RelatedDataFlow;
                repairdocForm.RelatedEvent = repairDirects.Element("RelatedEvent").Value;
                repairDirects.Element("RelatedEvent").Value = repairdocForms.RelatedEvent;
                repairdocForm.CommonFault = repairDirects.Element("CommonFault").Value;
                repairDirects.Element("CommonFault").Value = repairdocForms.CommonFault;
                repairdocForm.RepairDirect2Symp = repairDirects.Element("RepairDirect2Symp").Value;
                repairDirects.Element("RepairDirect2Symp").Value = repairdocForms.RepairDirect2Symp;

                repairdocForm.Systems = new List<RepairDirectsystem>();
                IEnumerable<XElement> Repairsystem = from item in repairDirects.Elements("RepairDirectSystem") select item;
                // The index i pairs the i-th system element with the caller's Systems[i]. The
                // caller's list must therefore be at least as long as the file's list and in the
                // same order. For example, with three systems in the file and two in the list, the
                // third pass throws on Systems[2] and -1 is returned. Extra entries in the list
                // are ignored.
                int i = 0;
                foreach (XElement element in Repairsystem)
                {
                    RepairDirectsystem repairsystem = new RepairDirectsystem();
                    repairsystem.Name = element.Attribute("name").Value.ToString();
                    element.Attribute("name").Value = repairdocForms.Systems[i].Name;
                    repairsystem.ID = element.Attribute("id").Value;

                    IEnumerable<XElement> element2 = from item in element.Elements("RepairDirectEcu") select item;
                    repairsystem.Ecu = new List<RepairDirectECU>();
                    // The index j restarts for each system, so ECUs are matched by position within
                    // their own system only.
                    int j = 0;
                    foreach (XElement repairdirectecu in element2)
                    {
                        RepairDirectECU ecu = new RepairDirectECU();
                        ecu.Name = repairdirectecu.Attribute("name").Value.ToString();
                        // The ECU id is read but never overwritten, so ids in the file stay as
                        // they were.
                        repairdirectecu.Attribute("name").Value = repairdocForms.Systems[i].Ecu[j].Name;
                        ecu.ID = repairdirectecu.Attribute("id").Value.ToString();

                        IEnumerable<XElement> repairdirectItem = from item2 in repairdirectecu.Elements("RepairDirectItem") select item2;
                        repairsystem.Ecu.Add(ecu);
                        ecu.Items = new List<RepairDirectItem>();
                        // The index k restarts for each ECU; items are matched by position, and
                        // the three file-name children are only read.
                        int k = 0;
                        foreach (XElement rapairdata in repairdirectItem)
                        {
                            RepairDirectItem item = new RepairDirectItem();
                            item.Name = rapairdata.Attribute("name").Value.ToString();
                            rapairdata.Attribute("name").Value = repairdocForms.Systems[i].Ecu[j].Items[k].Name;
                            item.Path = new List<string>();
                            item.Path.Add(rapairdata.Element("reason_filename").Value);
                            item.Path.Add(rapairdata.Element("dataflow_filename").Value);
                            item.Path.Add(rapairdata.Element("eg_filename").Value);
                            // The indexes are advanced only after their use, so the first element
                            // of each level pairs with index 0.
                            k ++;
                            ecu.Items.Add(item);
                        }
                        j ++;
                    }
                    i ++;
                    repairdocForm.Systems.Add(repairsystem);
                }
                var elements = from item in repairDirects.Elements("Tips").Elements() select item;
                repairdocForm.Tips = new Dictionary<String, String>();
                foreach (XElement element in elements)
                {
                    repairdocForm.Tips.Add(element.Attribute("key").Value.ToString(), element.Value);
                    // The file's key is looked up in the caller's dictionary. A key that the
                    // caller lacks throws KeyNotFoundException and the method returns -1, while
                    // caller keys that are absent from the file are ignored. A repeated key in the
                    // file already fails at the Add above.
                    element.Value = repairdocForms.Tips[element.Attribute("key").Value.ToString()];
                }
                // Saving comes last, so any earlier error leaves the file on disk untouched. A
                // document read through decryption is encrypted again first.
                if (bok && !DiagXMLDecrypt.XMLEncrypt(xdoc, ref xdoc))
                {
                    // An encryption failure returns -1 before the save, so the file keeps its
                    // previous content.
                    return -1;
                }
                // The save writes back to the path that was read, replacing that file.
                xdoc.Save(path);
            }
            catch (Exception)
            {
                //状态返回
                return -1;
            }
            // 0 is reached only after the save has completed without an exception.
            return 0;
        }
    }
}
