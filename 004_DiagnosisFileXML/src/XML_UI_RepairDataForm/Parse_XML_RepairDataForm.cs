/*
 * Reads and rewrites the Function/RepairData section of a configuration file: a title, a reminder
 * text, a three-level tree of subsystems, ECUs and repair items, and a set of keyed tips. Both
 * methods first try the decrypt call and load the path as plain XML if it returns false. The parse
 * method builds an XML_RepairDataForm; the set method walks the same tree, overwrites texts and
 * name attributes from a passed-in form, then saves. Both return 0 on success and -1 on any
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DiagnosisFile_XML.XML_UI_RepairData;

namespace DiagnosisFile_XML.XML_UI_RepairDataForm
{
    public class Parse_XML_RepairDataForm
    {
        /// <summary>
        /// 解析维修资料界面XML配置文件
        /// </summary>
        public static int parse_XML_RepirDataForm(string path, out XML_RepairDataForm repairdocForm)
        {

            // Assigned before the try so the out parameter is always set; on failure the caller
            // gets whatever was filled in before the exception.
            repairdocForm = new XML_RepairDataForm();
            try
            {
                XDocument xdoc = new XDocument();
                // A false result sends the path to XDocument.Load as ordinary XML; a file that
                // loads neither way makes the method return -1.
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xdoc))
                {
                    xdoc = XDocument.Load(path);
                }
                // Element names are case-sensitive; a missing Function or RepairData element makes
                // the next access throw NullReferenceException, which the catch turns into -1.
                XElement repairdocForms = xdoc.Element("Function").Element("RepairData");
                repairdocForm.RepairDocText = repairdocForms.Element("RepairDocText").Value;//标题
                repairdocForm.RepairDocRemindText = repairdocForms.Element("RepairDocRemindText").Value;//提示

                //子系统
                repairdocForm.Systems = new List<RepairDatasystem>();
                // Systems, ECUs and items keep document order, which set_XML_RepirDataForm relies
                // on when it matches them by index.
                var systems = from item in repairdocForms.Elements("RepairDataSystem") select item;//子系统
                foreach (var system in systems)
                {
                    var temsys = system as XElement;
                    RepairDatasystem repairsysItem = new RepairDatasystem();
                    repairsysItem.Name = temsys.Attribute("name").Value.ToString();
                    repairsysItem.ID = temsys.Attribute("id").Value;
                    var ecus = from item2 in temsys.Elements("RepairDataEcu") select item2;//电控单元
                    repairsysItem.Ecu = new List<RepairDataECU>();
                    foreach (var ecu in ecus)
                    {
                        RepairDataECU repairecuItem = new RepairDataECU();
                        repairecuItem.Name = ecu.Attribute("name").Value.ToString();
                        repairecuItem.ID = ecu.Attribute("id").Value;
                        var paths = from item2 in ecu.Elements("RepairItem") select item2;//数据项
                        // The ECU is added to the list before its items are read; the same object
                        // is filled afterwards, so the list still sees the items.
                        repairsysItem.Ecu.Add(repairecuItem);

                        repairecuItem.Items = new List<RepairDataItem>();
                        foreach (var repairs in paths)
                        {
                            RepairDataItem repairItem = new RepairDataItem();
                            repairItem.Name = repairs.Attribute("name").Value.ToString();
                            repairItem.Path = repairs.Attribute("path").Value.ToString();
                            repairecuItem.Items.Add(repairItem);
                        }
                    }
                    repairdocForm.Systems.Add(repairsysItem);
                }


                //tips
                var tips = from item in repairdocForms.Elements("Tips").Elements() select item;//tips
                repairdocForm.Tips = new Dictionary<string, string>();
                foreach (var tip in tips)
                {
                    var temtip = tip as XElement;
                    // Dictionary.Add throws on a repeated key, so two tips with the same key make
                    // the method return -1.
                    repairdocForm.Tips.Add(temtip.Attribute("key").Value.ToString(), temtip.Value);
                }

                return 0;
            }
            catch (Exception)
            {

                return -1;
            }
        }

        /// <summary>
        /// 设置维修资料界面XML串（在Key值不变情况下，修改Value文本内容）
        /// </summary>
        public static int set_XML_RepirDataForm(string path, XML_RepairDataForm repairdocForms)
        {
            XML_RepairDataForm repairdocForm = new XML_RepairDataForm();
            try
            {
                XDocument xdoc = new XDocument();
                // bok remembers which way the file was read so the save step can pick the matching
                // write form.
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xdoc);
                if (!bok)
                {
                    xdoc = XDocument.Load(path);
                }
                XElement repairDataForm = xdoc.Element("Function").Element("RepairData");
                repairdocForm.RepairDocText = repairDataForm.Element("RepairDocText").Value;
                repairDataForm.Element("RepairDocText").Value = repairdocForms.RepairDocText;
                repairdocForm.RepairDocRemindText = repairDataForm.Element("RepairDocRemindText").Value;
                repairDataForm.Element("RepairDocRemindText").Value = repairdocForms.RepairDocRemindText;

                repairdocForm.Systems = new List<RepairDatasystem>();
                var systems = from item in repairDataForm.Elements("RepairDataSystem") select item;//系统
                // flag, subFlag and subsubFlag are positions into the passed-in form's Systems,
                // Ecu and Items lists, so the form must list entries in the same order as the
                // file.
                int flag = 0;
                foreach (var system in systems)
                {
                    var temsys = system as XElement;
                    RepairDatasystem repairsysItem = new RepairDatasystem();
                    repairsysItem.Name = temsys.Attribute("name").Value.ToString();
                    // Only name attributes are overwritten; id and path keep their file values. If
                    // the form has one system and the file two, Systems[1] throws on the second
                    // pass, the method returns -1 and nothing is saved.
                    temsys.Attribute("name").Value = repairdocForms.Systems[flag].Name;
                    repairsysItem.ID = temsys.Attribute("id").Value;
                    var ecus = from item2 in temsys.Elements("RepairDataEcu") select item2;//电控
                    repairsysItem.Ecu = new List<RepairDataECU>();
                    int subFlag = 0;
                    foreach (var ecu in ecus)
                    {
                        var temEcu = ecu as XElement;
                        RepairDataECU repairecuItem = new RepairDataECU();
                        repairecuItem.Name = temEcu.Attribute("name").Value.ToString();
                        temEcu.Attribute("name").Value = repairdocForms.Systems[flag].Ecu[subFlag].Name;
                        repairecuItem.ID = temEcu.Attribute("id").Value;
                        var paths = from item2 in temEcu.Elements("RepairItem") select item2;//数据项
                        repairsysItem.Ecu.Add(repairecuItem);
                        repairecuItem.Items = new List<RepairDataItem>();
                        int subsubFlag = 0;
                        foreach (var repairs in paths)
                        {
                            var temRepair = repairs as XElement;
                            RepairDataItem repairItem = new RepairDataItem();
                            repairItem.Name = temRepair.Attribute("name").Value.ToString();
                            // Loops run over the file's elements only, so extra entries in the
                            // form beyond the file's count are ignored.
                            temRepair.Attribute("name").Value = repairdocForms.Systems[flag].Ecu[subFlag].Items[subsubFlag].Name;
                            repairItem.Path = temRepair.Attribute("path").Value.ToString();
                            subsubFlag++;

                            repairecuItem.Items.Add(repairItem);
                        }
                        subFlag++;
                    }
                    flag++;
                    repairdocForm.Systems.Add(repairsysItem);
                }


                //tips
                var tips = from item in repairDataForm.Elements("Tips").Elements() select item;//tips
                repairdocForm.Tips = new Dictionary<string, string>();
                foreach (var tip in tips)
                {
                    var temtip = tip as XElement;
                    repairdocForm.Tips.Add(temtip.Attribute("key").Value.ToString(), temtip.Value);
                    // Tips are matched by key rather than position; a key in the file that the
                    // form's Tips dictionary lacks throws KeyNotFoundException and ends with -1.
                    temtip.Value = repairdocForms.Tips[temtip.Attribute("key").Value.ToString()];
                }
                // When the file was read via the decrypt call, the document is run through
                // XMLEncrypt before saving; if that returns false the method stops with -1 and the
                // file is left untouched.
                if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xdoc, ref xdoc))
                {
                    return -1;
                }
                // Save happens only after every overwrite succeeded, so an earlier exception
                // leaves the file on disk unchanged.
                xdoc.Save(path);


                return 0;
            }
            catch (Exception)
            {

                return -1;
            }
        }
    }
}
