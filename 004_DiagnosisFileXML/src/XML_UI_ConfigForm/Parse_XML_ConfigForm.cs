/*
 * Reads and rewrites the system-configuration UI texts stored under Function/SystemConfiguration
 * in an XML file that may be encrypted. Each file method first tries XMLDecrypt, falls back to a
 * plain load, and remembers which path it took so any save is re-encrypted the same way. The
 * static Adapters dictionary, set through SetAdapterList, is shared by the parse and set methods:
 * when it has entries, they replace the file's hardware list and the file is written back, and
 * when it is empty the hardware list is read from the file. The three file methods return 0 on
 * success and -1 on any exception or failed re-encryption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;


namespace DiagnosisFile_XML.XML_UI_ConfigForm
{
    /// <summary>
    /// 解析系统配置界面相关文件
    /// </summary>
    public class Parse_XML_ConfigForm
    {

        /// <summary>
        /// 存储与诊断适配器相关的文件
        /// key:文件名
        /// value:文件内容
        /// </summary>
        private static Dictionary<string, string> Adapters = new Dictionary<string, string>();
        /// <summary>
        /// 对诊断适配器相关的文件存储
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public static int SetAdapterList(Dictionary<string, string> dir)
        {
            // Stores the caller's dictionary reference instead of copying it, so later changes the
            // caller makes to that dictionary affect the next parse or set call; passing null
            // makes those calls return -1, because Adapters.Count then throws inside their try
            // blocks.
            Adapters = dir;
            return 0;
        }

        /// <summary>
        /// 解析界面参数配置文件D子功能配置项XML_ConfigForm
        /// </summary>
        /// <param name="configForm">返回的参数，如果为空，则解析出错</param>
        /// <returns></returns>
        public static int parse_XML_ConfigForm(string path, out XML_ConfigForm configForm)
        {
            // Assigned before the try so the out parameter is always set; when -1 is returned, the
            // fields read before the failure are already filled.
            configForm = new XML_ConfigForm();
            try
            {
                XDocument doc = new XDocument();
                // A true result is taken to mean the file was encrypted and doc now holds its
                // content; the flag en is kept so the save below can re-encrypt.
                bool en = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref doc);
                if (!en)
                {
                    doc = XDocument.Load(path);
                }
                // Every element read with .Value here is required: a missing one makes Element
                // return null, the access throws, and the outer catch returns -1.
                var query = doc.Element("Function").Element("SystemConfiguration");
                configForm.AdapterTypeText = query.Element("AdapterTypeText").Value;
                configForm.AdapterRegisterText = query.Element("AdapterRegisterText").Value;
                configForm.AdapterRegisterRemindText = query.Element("AdapterRegisterRemindText").Value;
                configForm.ConfigButton = query.Element("ConfigButton").Value;
                // UpgradeButton is the one optional text; without this inner catch, a file lacking
                // it would fail the whole parse.
                try
                {
                    configForm.UpgradeButton = query.Element("UpgradeButton").Value;
                }
                catch
                {
                    configForm.UpgradeButton = "";
                }
                configForm.RegisterButton = query.Element("RegisterButton").Value;
                configForm.SoftwareConfigButton = query.Element("SoftwareConfigButton").Value;
                configForm.HardwareConfigButton = query.Element("HardwareConfigButton").Value;
                configForm.HardwareUpdate = query.Element("HardwareUpdate").Value;
                configForm.databack = query.Element("databack").Value;
                configForm.driverPint = query.Element("driverPint").Value;
                configForm.ImportButton = query.Element("ImportButton").Value;
                var tips = from item in query.Elements("Tips").Elements() select item;
                configForm.Tips = new Dictionary<string, string>();
                foreach (var t in tips)
                {
                    // Each Tips child needs a key attribute, and a duplicate key makes Add throw,
                    // which ends in -1; a missing Tips element just gives an empty dictionary.
                    configForm.Tips.Add(t.Attribute("key").Value.ToString(), t.Value);
                }
                configForm.Hardwares = new List<List<string>>();
                // A non-empty adapter list makes this read also rewrite the file, so parsing has a
                // side effect on disk.
                if (Adapters.Count > 0)
                {
                    var hardwares = query.Element("hardware");
                    var query1 = from hitem in hardwares.Elements("hardwareInfor") select hitem;
                    // Clears the old hardwareInfor entries before appending, otherwise each parse
                    // would add another copy of every adapter.
                    query1.Remove();
                    // Order follows the dictionary's enumeration order. For example, with Adapters
                    // {"A":"a.png","B":"b.png"} the remind text becomes "A", the file gets two
                    // hardwareInfor entries, and Hardwares is [["A","a.png"],["B","b.png"]].
                    for (int i = 0; i < Adapters.Count; i++)
                    {
                        List<string> subDir = new List<string>();
                        if (i == 0)
                        {
                            // The first adapter replaces any selection stored earlier by
                            // Write_XML_ConfigForm_SelectedAdapter, both in the returned object
                            // and in the file.
                            configForm.AdapterTypeRemindText = Adapters.ElementAt(i).Key;
                            query.Element("AdapterTypeRemindText").SetValue(Adapters.ElementAt(i).Key);
                        }
                        XElement xe = new XElement("hardwareInfor",
                                new XElement("name", Adapters.ElementAt(i).Key),
                                new XElement("logo", Adapters.ElementAt(i).Value)
                                );
                        hardwares.Add(xe);
                        subDir.Add(Adapters.ElementAt(i).Key);
                        subDir.Add(Adapters.ElementAt(i).Value);
                        configForm.Hardwares.Add(subDir);
                    }
                    XDocument document = new XDocument();
                    if (en)
                    {
                        // If re-encryption fails, nothing is saved, but configForm is already
                        // filled even though -1 is returned.
                        if (!DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(doc, ref document))
                        {
                            return -1;
                        }
                        document.Save(path);
                    }
                    else doc.Save(path);

                }
                else
                {
                    configForm.AdapterTypeRemindText = query.Element("AdapterTypeRemindText").Value;
                    // Takes every child of hardware whatever its name; each must contain name and
                    // logo or the parse fails.
                    var hardwares = from hitem in query.Elements("hardware").Elements() select hitem;
                    foreach (var h in hardwares)
                    {
                        List<string> subDir = new List<string>();
                        subDir.Add(h.Element("name").Value);
                        subDir.Add(h.Element("logo").Value);
                        configForm.Hardwares.Add(subDir);
                    }
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// 更改界面参数配置文件D子功能配置项XML_ConfigForm
        /// </summary>
        /// <param name="configForms">写入的参数</param>
        /// <returns></returns>
        public static int set_XML_ConfigForm(string path, XML_ConfigForm configForms)
        {
            // Holds the values found in the file before they are overwritten; it is local and is
            // not passed back to the caller.
            XML_ConfigForm configForm = new XML_ConfigForm();
            try
            {
                XDocument doc = new XDocument();
                bool en = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref doc);
                if (!en)
                {
                    doc = XDocument.Load(path);
                }
                var query = doc.Element("Function").Element("SystemConfiguration");
                configForm.AdapterTypeText = query.Element("AdapterTypeText").Value;
                // The file is saved only at the end, so any exception here leaves it unchanged on
                // disk; a null text in configForms throws from the Value setter and returns -1.
                query.Element("AdapterTypeText").Value = configForms.AdapterTypeText;
                configForm.AdapterRegisterText = query.Element("AdapterRegisterText").Value;
                query.Element("AdapterRegisterText").Value = configForms.AdapterRegisterText;
                configForm.AdapterRegisterRemindText = query.Element("AdapterRegisterRemindText").Value;
                query.Element("AdapterRegisterRemindText").Value = configForms.AdapterRegisterRemindText;
                configForm.ConfigButton = query.Element("ConfigButton").Value;
                query.Element("ConfigButton").Value = configForms.ConfigButton;
                try
                {
                    configForm.UpgradeButton = query.Element("UpgradeButton").Value;
                    // If UpgradeButton is missing from the file, its new text is dropped rather
                    // than a new element being created.
                    query.Element("UpgradeButton").Value = configForms.UpgradeButton;
                }
                catch
                {
                    configForm.UpgradeButton = "";
                }
                configForm.RegisterButton = query.Element("RegisterButton").Value;
                query.Element("RegisterButton").Value = configForms.RegisterButton;
                configForm.SoftwareConfigButton = query.Element("SoftwareConfigButton").Value;
                query.Element("SoftwareConfigButton").Value = configForms.SoftwareConfigButton;
                configForm.HardwareConfigButton = query.Element("HardwareConfigButton").Value;
                query.Element("HardwareConfigButton").Value = configForms.HardwareConfigButton;
                // These three are written without being read first, but they must still exist in
                // the file.
                query.Element("HardwareUpdate").Value = configForms.HardwareUpdate;
                query.Element("databack").Value = configForms.databack;
                query.Element("driverPint").Value = configForms.driverPint;
                configForm.ImportButton = query.Element("ImportButton").Value;
                query.Element("ImportButton").Value = configForms.ImportButton;
                var tips = from item in query.Elements("Tips").Elements() select item;
                configForm.Tips = new Dictionary<string, string>();
                foreach (var t in tips)
                {
                    configForm.Tips.Add(t.Attribute("key").Value.ToString(), t.Value);
                    // Every key in the file must be present in configForms.Tips or the lookup
                    // throws and -1 is returned; keys that exist only in configForms.Tips are not
                    // added to the file.
                    t.Value = configForms.Tips[t.Attribute("key").Value.ToString()];
                }
                configForm.Hardwares = new List<List<string>>();
                // configForms.Hardwares is not written; the hardware list comes from Adapters or
                // stays as it is in the file.
                if (Adapters.Count > 0)
                {
                    var hardwares = query.Element("hardware");
                    var query1 = from hitem in hardwares.Elements("hardwareInfor") select hitem;
                    query1.Remove();
                    for (int i = 0; i < Adapters.Count; i++)
                    {
                        List<string> subDir = new List<string>();
                        if (i == 0)
                        {
                            configForm.AdapterTypeRemindText = Adapters.ElementAt(i).Key;
                            query.Element("AdapterTypeRemindText").SetValue(Adapters.ElementAt(i).Key);
                        }
                        XElement xe = new XElement("hardwareInfor",
                                new XElement("name", Adapters.ElementAt(i).Key),
                                new XElement("logo", Adapters.ElementAt(i).Value)
                                );
                        hardwares.Add(xe);
                        subDir.Add(Adapters.ElementAt(i).Key);
                        subDir.Add(Adapters.ElementAt(i).Value);
                        configForm.Hardwares.Add(subDir);
                    }
                    XDocument document = new XDocument();
                    if (en)
                    {
                        if (!DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(doc, ref document))
                        {
                            return -1;
                        }
                        document.Save(path);
                    }
                    else doc.Save(path);
                }
                else
                {
                    configForm.AdapterTypeRemindText = query.Element("AdapterTypeRemindText").Value;
                    var hardwares = from hitem in query.Elements("hardware").Elements() select hitem;
                    foreach (var h in hardwares)
                    {
                        List<string> subDir = new List<string>();
                        subDir.Add(h.Element("name").Value);
                        subDir.Add(h.Element("logo").Value);
                        configForm.Hardwares.Add(subDir);
                    }
                    // doc is passed as both input and output, so the document saved is whatever
                    // XMLEncrypt leaves in doc; plain files skip encryption and are saved as they
                    // are.
                    if (en && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(doc, ref doc))
                    {
                        return -1;
                    }
                    // Unlike the parse method, this branch always saves, because the text changes
                    // made above must reach the file.
                    doc.Save(path);
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 将选择的诊断适配器写入到界面参数配置文件
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static int Write_XML_ConfigForm_SelectedAdapter(string path, string text)
        {
            try
            {
                XDocument doc = new XDocument();
                bool en = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref doc);
                if (!en)
                {
                    doc = XDocument.Load(path);
                }
                var query = doc.Element("Function").Element("SystemConfiguration");
                // Changes only the selected adapter text; a missing element or a null text throws
                // and returns -1, and a later parse or set with a non-empty adapter list resets it
                // to the first adapter.
                query.Element("AdapterTypeRemindText").SetValue(text);
                XDocument document = new XDocument();
                if (en)
                {
                    if (!DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(doc, ref document))
                    {
                        return -1;
                    }
                    // The encrypted copy replaces the file only after XMLEncrypt succeeds; on
                    // failure the original file is left untouched.
                    document.Save(path);
                }
                else doc.Save(path);
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }

    }
}
