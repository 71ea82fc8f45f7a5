/*
 * Loads a diagnosis settings XML file, decrypting it when it is stored encrypted, and maps its
 * DiagSetting tree of Group, Controller, Function and FunctionHealth elements into
 * UILDiagConfig_Group objects for the UI. Initialize(path) must run first, because it fills the
 * shared document field and the encrypted flag that every other method reads. getUILDiagConfig
 * only reads that document. The list overload of setUILDiagConfig walks the document the same way,
 * copies edited names and introduction texts from a caller's group list onto the matching elements
 * by position, and then saves, encrypting again if the source was encrypted. The string overload
 * hands each adapter path found under the functions to ParseAdapter to mark an adapter as
 * selected.
 */
#define DEBUG
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;
using VelmeFen.Redevelopment.BusinessLayer;
using DiagnosisFile_XML.XML_DiagSetting;
using DiagnosisFile_XML.XML_Adapter;
using DiagEncrypt;




namespace UILViewSupport.UILDiagSetting
{
    /// <summary>
    /// Works over one in-memory XDocument held by the instance, so a save through setUILDiagConfig
    /// writes the document from the last Initialize(path) together with any edits made to it since.
    /// </summary>
    public class UILDiagConfig : IUILDiagConfig
    {
        /// <summary>
        /// 是否已初始化
        /// </summary>
        public bool AdapterConfigInitialized = false;

        /// <summary>
        /// Xml
        /// </summary>
        private XDocument document;

        /// <summary>
        /// Whether document was read through decryption, so that it is saved encrypted again
        /// </summary>
        private bool encrypted;

        /// <summary>
        /// Initialize UIL诊断设置
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public int Initialize(string path)
        {
            try
            {
                // LocalInitialize catches and logs its own load errors. A file that cannot be read
                // still leaves document set to an empty XDocument, and the get and set methods
                // then find no DiagSetting root and return -1.
                LocalInitialize(path);
                return 0;
            }
            catch (Exception ex)
            {
                // This handler reports a load problem as status 1, while the get and set methods
                // use -1 for their failures.
                Debug.WriteLine("Load Diagconfig file error" + ex.ToString());
                DiagSmartLog.TestLog4Net.DiagSmartLogger.WriteLog(typeof(UILDiagConfig), ex);
                return 1;
            }
        }


        /// <summary>
        /// Loads nothing. document keeps whatever an earlier Initialize(path) left there, or null
        /// if none has run, so the get and set methods return -1 until a path has been loaded.
        /// </summary>
        public int Initialize()
        {
            return 0;
        }


        /// <summary>
        /// 程序初始化
        /// </summary>
        private void LocalInitialize(string path)
        {
            try
            {
                // A fresh document is assigned first so that the ref argument holds an object. If
                // both the decrypted load and the plain load fail, this empty document stays in
                // place.
                document = new XDocument();
                // XMLDecrypt reports whether it produced the document. The same flag is kept in
                // encrypted, so that setUILDiagConfig writes the file back encrypted.
                encrypted = DiagXMLDecrypt.XMLDecrypt(path, ref document);
                if (!encrypted)
                {
                    // When decryption did not produce the document, the file is read as plain XML.
                    // A malformed file throws here and is logged by the handler below.
                    document = XDocument.Load(path);
                }
                Debug.WriteLine("Load Diagconfig file success");
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Load Diagconfig file error" + ex.ToString());
                DiagSmartLog.TestLog4Net.DiagSmartLogger.WriteLog(typeof(UILDiagConfig), ex);
            }
        }
        /// <summary>
        /// 获取UIL诊断设置
        /// </summary>
        /// <param name="groups">获得的设置</param>
        /// <returns></returns>
        public int getUILDiagConfig(out List<UILDiagConfig_Group> groups)
        {
            // The out list exists before any parsing starts, so on failure the caller still gets
            // the groups finished before the error. A group is added only after all of its
            // controllers have been parsed.
            groups = new List<UILDiagConfig_Group>();
            // Filled by ParseAdapter with adapter name information during the walk. It lives only
            // for this call.
            Dictionary<string, string> ADAPTER_Name = new Dictionary<string, string>();
            try
            {
                //UILDiagSetting
                //Root
                UILDiagConfig_Group group_item = new UILDiagConfig_Group();
                UILDiagConfig_Adapter subitem_adapter = new UILDiagConfig_Adapter();
                UILDiagConfig_Analyse subitem_analyse = new UILDiagConfig_Analyse();
                UILDiagConfig_Controller subitem_controller = new UILDiagConfig_Controller();
                UILDiagConfig_Protocol subitem_protocol = new UILDiagConfig_Protocol();
                // Descendants returns Group elements at any depth under the DiagSetting root, in
                // document order. A missing root makes Element return null, and the exception that
                // follows ends the method with -1.
                IEnumerable<XElement> items =
                    from item
                    in document.Element("DiagSetting").Descendants("Group")
                    select item;
                foreach (XElement item in items)
                {
                    // A new object is created for each Group, so entries already added to groups
                    // are never shared or overwritten.
                    group_item = new UILDiagConfig_Group();
                    //SubRoot
                    group_item.Icon = item.Attribute("icon").Value.ToString();
                    // The group attributes icon, name, id, color, location, size and demo are
                    // required. If one is missing, Attribute returns null and the exception aborts
                    // the whole read with -1.
                    group_item.Name = item.Attribute("name").Value.ToString();
                    group_item.Id = item.Attribute("id").Value.ToString();
                    group_item.Color = item.Attribute("color").Value.ToString();
                    group_item.Location = item.Attribute("location").Value.ToString();
                    group_item.Size = item.Attribute("size").Value.ToString();
                    group_item.Controllers = new List<UILDiagConfig_Controller>();

                    group_item.DemoModeEnable = item.Attribute("demo").Value.ToString();
                    //Controller
                    IEnumerable<XElement> subitems1 =
                        from subitem
                        in item.Descendants("Controller")
                        select subitem;

                    // Each Controller under the group becomes one UILDiagConfig_Controller.
                    // Because Descendants is used, controllers nested deeper inside the group are
                    // included as well.
                    foreach (XElement subitem1 in subitems1)
                    {
                        subitem_controller = new UILDiagConfig_Controller();
                        subitem_controller.Functions = new List<UILDiagConfig_Function>();
                        // The controller attributes icon, id, location, name, size, color and demo
                        // are required in the same way as the group attributes.
                        subitem_controller.Icon = subitem1.Attribute("icon").Value;
                        subitem_controller.Id = subitem1.Attribute("id").Value;
                        subitem_controller.Location = subitem1.Attribute("location").Value;
                        subitem_controller.Name = subitem1.Attribute("name").Value;
                        // frames and VINStatus are optional and become an empty string when they
                        // are absent.
                        try
                        {
                            subitem_controller.Frames = subitem1.Attribute("frames").Value;
                        }
                        catch
                        {
                            subitem_controller.Frames = "";
                        }
                        try
                        {
                            subitem_controller.Vinstatus = subitem1.Attribute("VINStatus").Value;
                        }
                        catch
                        {
                            subitem_controller.Vinstatus = "";
                        }
                        subitem_controller.Size = subitem1.Attribute("size").Value;
                        subitem_controller.Color = subitem1.Attribute("color").Value;
                        subitem_controller.DemoModeEnable = subitem1.Attribute("demo").Value.ToString();
                        // The introduction attributes are read in this order inside one try. The
                        // first missing attribute ends the block, so it and every later property
                        // in the list stay at their initial value and get no empty-string default.
                        try
                        {
                            subitem_controller.EcuIntroduceContent = subitem1.Attribute("ecuIntroduceContent").Value;
                            subitem_controller.EcuIntroduceContentPicturePath = subitem1.Attribute("ecuIntroduceContentPicturePath").Value;
                            subitem_controller.EcuIntroduceLogoPath = subitem1.Attribute("ecuIntroduceLogoPath").Value;
                            subitem_controller.EcuIntroduceProPicturePath = subitem1.Attribute("ecuIntroduceProPicturePath").Value;
                            subitem_controller.EcuIntroduceTitle = subitem1.Attribute("ecuIntroduceTitle").Value;
                            subitem_controller.EcuIntroduceLeftButton = subitem1.Attribute("ecuIntroduceLeftButton").Value;
                            subitem_controller.ECUConnectInstruction = subitem1.Attribute("ecuConnectInstruction").Value;
                        }
                        catch
                        {

                        }
                        //Functions

                        IEnumerable<XElement> subitems2 =
                            from subitem2
                            in subitem1.Descendants("Function")
                            select subitem2;

                        // Each Function element becomes a UILDiagConfig_Function. Its Health list
                        // and its Adapter, Analyse and Protocol objects are created before the
                        // assignments, so no assignment meets a null sub-object.
                        foreach (XElement subitem2 in subitems2)
                        {
                            String ECUS_Names = "";
                            try
                            {
                                ECUS_Names = subitem2.Element("ECUS").Element("Names").Value.ToString();
                            }
                            catch
                            {
                                ECUS_Names = "";
                            }
                            UILDiagConfig_Function subitem_function = new UILDiagConfig_Function();
                            subitem_function.Function_Health = new List<UILDiagConfig_Function_Health>();
                            subitem_function.Adapter = new UILDiagConfig_Adapter();
                            subitem_function.Analyse = new UILDiagConfig_Analyse();
                            subitem_function.Protocol = new UILDiagConfig_Protocol();
                            try
                            {
                                // TipFunction is optional. When it is absent the function gets the
                                // string "false", not an empty string.
                                subitem_function.TipFunction = subitem2.Element("TipFunction").Value.ToString();
                            }
                            catch
                            {
                                subitem_function.TipFunction = "false";
                            }


                            // Adapter/Path, Analyse/Path, Analyse/DemoPath and the five Protocol
                            // paths are required child elements. If any of them is missing, the
                            // read fails as a whole with -1.
                            subitem_function.Adapter.Path = subitem2.Element("Adapter").Element("Path").Value.ToString();
                            // ParseAdapter is asked for name information about this adapter path
                            // only while AdapterConfigInitialized is false. The results go into
                            // the local ADAPTER_Name map.
                            if (!AdapterConfigInitialized)
                            {
                                ParseAdapter.GetAdapterNameInfoAll(subitem_function.Adapter.Path, ref ADAPTER_Name);
                            }
                            subitem_function.Analyse.Path = subitem2.Element("Analyse").Element("Path").Value.ToString();
                            subitem_function.Analyse.DemoPath = subitem2.Element("Analyse").Element("DemoPath").Value.ToString();
                            subitem_function.Protocol.ProtocolBussinessPath = subitem2.Element("Protocol").Element("ProtocolBussinessPath").Value.ToString();
                            subitem_function.Protocol.ProtocolDataLinkPath = subitem2.Element("Protocol").Element("ProtocolDataLinkPath").Value.ToString();
                            subitem_function.Protocol.ProtocolServicePath = subitem2.Element("Protocol").Element("ProtocolServicePath").Value.ToString();
                            subitem_function.Protocol.Seed2KeyPath = subitem2.Element("Protocol").Element("Seed2KeyPath").Value.ToString();
                            subitem_function.Protocol.ProtocolConfigPath = subitem2.Element("Protocol").Element("ProtocolConfigPath").Value.ToString();
                            // ProtocolAnalysePath is filled from the Analyse element's Path, so it
                            // always equals Analyse.Path.
                            subitem_function.Protocol.ProtocolAnalysePath = subitem2.Element("Analyse").Element("Path").Value.ToString();
                            // ProtocolDataLinkType is optional. When it is absent the property
                            // keeps the value it got when the protocol object was created.
                            try
                            {
                                subitem_function.Protocol.ProtocolDataLinkType = subitem2.Element("Protocol").Element("ProtocolDataLinkType").Value.ToString();
                            }
                            catch
                            {
                                //no ProtocolDataLinkType, do nothing
                            }


                            try
                            {
                                // The text of the Triggers element is stored as the trigger path.
                                // An absent element gives an empty string.
                                subitem_function.Triggerspath = subitem2.Element("Triggers").Value.ToString();
                            }
                            catch
                            {
                                subitem_function.Triggerspath = "";
                            }


                            subitem_function.Icon = subitem2.Attribute("icon").Value.ToString();
                            subitem_function.Name = subitem2.Attribute("name").Value.ToString();
                            subitem_function.Location = subitem2.Attribute("location").Value.ToString();
                            subitem_function.Id = subitem2.Attribute("id").Value.ToString();
                            subitem_function.Size = subitem2.Attribute("size").Value.ToString();
                            subitem_function.Color = subitem2.Attribute("color").Value.ToString();
                            subitem_function.DemoModeEnable = subitem2.Attribute("demo").Value.ToString();
                            // subFunc, type, ECUS/Names and ECUS/ReadSequence share one try. A
                            // missing subFunc therefore also leaves Type and both ECUS values
                            // unset.
                            try
                            {
                                subitem_function.SubFunc = subitem2.Attribute("subFunc").Value.ToString();
                                subitem_function.Type = subitem2.Attribute("type").Value.ToString();
                                subitem_function.ECUS_Name = subitem2.Element("ECUS").Element("Names").Value.ToString();
                                subitem_function.ECUS_ReadSequence = subitem2.Element("ECUS").Element("ReadSequence").Value.ToString();
                            }
                            catch
                            {
                            }
                            // Any failure while reading the FunctionHealth entries drops the whole
                            // function: a missing child element, a missing attribute or an unknown
                            // protocolType. continue skips the rest of this loop body, so the
                            // function is never added to its controller.
                            try
                            {
                                IEnumerable<XElement> subitems6 =
                                    from subitem6
                                    in subitem2.Descendants("FunctionHealth")
                                    select subitem6;

                                // Each FunctionHealth element becomes one health entry. It carries
                                // its own adapter, analyse and protocol paths, an id and a single
                                // protocol type.
                                foreach (XElement item_health in subitems6)
                                {
                                    UILDiagConfig_Function_Health subitem_function_health = new UILDiagConfig_Function_Health();
                                    subitem_function_health.Adapter = new UILDiagConfig_Adapter();
                                    subitem_function_health.Analyse = new UILDiagConfig_Analyse();
                                    subitem_function_health.Protocol = new UILDiagConfig_Protocol();
                                    subitem_function_health.Adapter.Path = item_health.Element("Adapter").Element("Path").Value.ToString();
                                    if (!AdapterConfigInitialized)
                                    {
                                        ParseAdapter.GetAdapterNameInfoAll(subitem_function.Adapter.Path, ref ADAPTER_Name);
                                    }
                                    subitem_function_health.Analyse.Path = item_health.Element("Analyse").Element("Path").Value.ToString();
                                    subitem_function_health.Protocol.ProtocolBussinessPath = item_health.Element("Protocol").Element("ProtocolBussinessPath").Value.ToString();
                                    subitem_function_health.Protocol.ProtocolDataLinkPath = item_health.Element("Protocol").Element("ProtocolDataLinkPath").Value.ToString();
                                    subitem_function_health.Protocol.ProtocolServicePath = item_health.Element("Protocol").Element("ProtocolServicePath").Value.ToString();
                                    subitem_function_health.Protocol.Seed2KeyPath = item_health.Element("Protocol").Element("Seed2KeyPath").Value.ToString();
                                    subitem_function_health.Protocol.ProtocolConfigPath = item_health.Element("Protocol").Element("ProtocolConfigPath").Value.ToString();
                                    subitem_function_health.Protocol.ProtocolAnalysePath = item_health.Element("Analyse").Element("Path").Value.ToString();

                                    // Spaces are removed before Enum.Parse, so a value "A B" is
                                    // looked up as the name "AB". A name that ECUProtocolType does
                                    // not define throws and triggers the skip below.
                                    subitem_function_health.ProtocolType = (ECUProtocolType)Enum.Parse(typeof(ECUProtocolType), item_health.Attribute("protocolType").Value.ToString().Replace(" ", ""));
                                    subitem_function_health.Id = item_health.Attribute("id").Value.ToString();

                                    subitem_function.Function_Health.Add(subitem_function_health);
                                }

                            }
                            catch
                            {
                                //Failed, jump
                                continue;
                            }

                            // Every function requires a protocolType attribute. A value with ';'
                            // lists several protocols and is kept only as text in
                            // Multi_protocolType. A single value is also parsed into ProtocolType.
                            subitem_function.Multi_protocolType = subitem2.Attribute("protocolType").Value.ToString();
                            if (!subitem_function.Multi_protocolType.Contains(';'))
                            {
                                // This parse sits outside any inner try, so an unknown name ends
                                // the whole read with -1. For example, "A;B" skips this line and
                                // leaves ProtocolType at its default, while "A" must match an enum
                                // name.
                                subitem_function.ProtocolType = (ECUProtocolType)Enum.Parse(typeof(ECUProtocolType), subitem2.Attribute("protocolType").Value.ToString().Replace(" ", ""));
                            }

                            // Only functions that reach this point are added. This sets the
                            // positions that setUILDiagConfig uses when it matches edits back to
                            // elements.
                            subitem_controller.Functions.Add(subitem_function);
                        }
                        group_item.Controllers.Add(subitem_controller);
                    }
                    // The group is added only after its whole subtree has been parsed.
                    groups.Add(group_item);
                }
                return 0;
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown. Callers must check for -1 and cannot rely
                // on the groups list being complete.
                DiagSmartLog.TestLog4Net.DiagSmartLogger.WriteLog(typeof(UILDiagConfig), ex);
                return -1;
            }
        }

        /// <summary>
        /// 设置UIL诊断设置
        /// </summary>
        /// <param name="Path">保存路径</param>
        /// <param name="groups_md">将要保存的设置</param>
        /// <returns></returns>
        public int setUILDiagConfig(string Path, List<UILDiagConfig_Group> groups_md)
        {
            // The walk below repeats getUILDiagConfig step by step. groups_md is addressed purely
            // by position, so the two walks must include and skip exactly the same elements.
            List<UILDiagConfig_Group> groups = new List<UILDiagConfig_Group>();
            Dictionary<string, string> ADAPTER_Name = new Dictionary<string, string>();
            try
            {
                //UILDiagSetting
                //Root
                UILDiagConfig_Group group_item = new UILDiagConfig_Group();
                UILDiagConfig_Adapter subitem_adapter = new UILDiagConfig_Adapter();
                UILDiagConfig_Analyse subitem_analyse = new UILDiagConfig_Analyse();
                UILDiagConfig_Controller subitem_controller = new UILDiagConfig_Controller();
                UILDiagConfig_Protocol subitem_protocol = new UILDiagConfig_Protocol();
                IEnumerable<XElement> items =
                    from item
                    in document.Element("DiagSetting").Descendants("Group")
                    select item;
                // The three indexes count groups, controllers per group and functions per
                // controller in document order. groups_md must have the shape that
                // getUILDiagConfig returned for this document, because a shorter list throws
                // ArgumentOutOfRangeException and the method returns -1 without saving.
                int group_index = 0;
                foreach (XElement item in items)
                {
                    group_item = new UILDiagConfig_Group();
                    //SubRoot
                    group_item.Icon = item.Attribute("icon").Value.ToString();
                    group_item.Name = item.Attribute("name").Value.ToString();
                    // The old name is read first, then the element's name attribute is overwritten
                    // with the edited value. A null Name in groups_md makes the XAttribute.Value
                    // setter throw, which ends the save with -1.
                    item.Attribute("name").Value = groups_md[group_index].Name;
                    group_item.Id = item.Attribute("id").Value.ToString();
                    group_item.Color = item.Attribute("color").Value.ToString();
                    group_item.Location = item.Attribute("location").Value.ToString();
                    group_item.Size = item.Attribute("size").Value.ToString();
                    // The groups built in this walk are not returned. Only the changes written
                    // into document last beyond this call.
                    group_item.Controllers = new List<UILDiagConfig_Controller>();
                    group_item.DemoModeEnable = item.Attribute("demo").Value.ToString();
                    //Controller
                    IEnumerable<XElement> subitems1 =
                        from subitem
                        in item.Descendants("Controller")
                        select subitem;
                    int controller_index = 0;
                    foreach (XElement subitem1 in subitems1)
                    {
                        subitem_controller = new UILDiagConfig_Controller();
                        subitem_controller.Functions = new List<UILDiagConfig_Function>();
                        subitem_controller.Icon = subitem1.Attribute("icon").Value;
                        subitem_controller.Id = subitem1.Attribute("id").Value;
                        subitem_controller.Location = subitem1.Attribute("location").Value;
                        subitem_controller.Name = subitem1.Attribute("name").Value;
                        // Example: the second Controller under the first Group takes its new name
                        // from groups_md[0].Controllers[1].Name, because controller_index restarts
                        // at 0 for every group.
                        subitem1.Attribute("name").Value = groups_md[group_index].Controllers[controller_index].Name;
                        try
                        {
                            // frames is read with the same empty-string default. VINStatus is not
                            // read in this walk.
                            subitem_controller.Frames = subitem1.Attribute("frames").Value;
                        }
                        catch
                        {
                            subitem_controller.Frames = "";
                        }
                        subitem_controller.Size = subitem1.Attribute("size").Value;
                        subitem_controller.Color = subitem1.Attribute("color").Value;
                        subitem_controller.DemoModeEnable = subitem1.Attribute("demo").Value.ToString();
                        // Inside this try, the content, title, left-button text and connect
                        // instruction are written back from groups_md, while the picture and logo
                        // paths are only read. The first missing attribute, or a null edited
                        // value, stops all later reads and writes in the block without failing the
                        // save.
                        try
                        {
                            subitem_controller.EcuIntroduceContent = subitem1.Attribute("ecuIntroduceContent").Value;
                            subitem1.Attribute("ecuIntroduceContent").Value = groups_md[group_index].Controllers[controller_index].EcuIntroduceContent;
                            subitem_controller.EcuIntroduceContentPicturePath = subitem1.Attribute("ecuIntroduceContentPicturePath").Value;
                            subitem_controller.EcuIntroduceLogoPath = subitem1.Attribute("ecuIntroduceLogoPath").Value;
                            subitem_controller.EcuIntroduceProPicturePath = subitem1.Attribute("ecuIntroduceProPicturePath").Value;
                            subitem_controller.EcuIntroduceTitle = subitem1.Attribute("ecuIntroduceTitle").Value;
                            subitem1.Attribute("ecuIntroduceTitle").Value = groups_md[group_index].Controllers[controller_index].EcuIntroduceTitle;
                            subitem_controller.EcuIntroduceLeftButton = subitem1.Attribute("ecuIntroduceLeftButton").Value;
                            subitem1.Attribute("ecuIntroduceLeftButton").Value = groups_md[group_index].Controllers[controller_index].EcuIntroduceLeftButton;
                            subitem_controller.ECUConnectInstruction = subitem1.Attribute("ecuConnectInstruction").Value;
                            subitem1.Attribute("ecuConnectInstruction").Value = groups_md[group_index].Controllers[controller_index].ECUConnectInstruction;
                        }
                        catch
                        {

                        }
                        //Functions
                        IEnumerable<XElement> subitems2 =
                            from subitem2
                            in subitem1.Descendants("Function")
                            select subitem2;
                        // function_index restarts for each controller and advances only for
                        // functions that are added. This matches getUILDiagConfig, which also
                        // leaves out functions whose health entries fail.
                        int function_index = 0;
                        foreach (XElement subitem2 in subitems2)
                        {
                            String ECUS_Names = "";
                            try
                            {
                                ECUS_Names = subitem2.Element("ECUS").Element("Names").Value.ToString();
                            }
                            catch
                            {
                                ECUS_Names = "";
                            }

                            UILDiagConfig_Function subitem_function = new UILDiagConfig_Function();
                            subitem_function.Function_Health = new List<UILDiagConfig_Function_Health>();
                            subitem_function.Adapter = new UILDiagConfig_Adapter();
                            subitem_function.Analyse = new UILDiagConfig_Analyse();
                            subitem_function.Protocol = new UILDiagConfig_Protocol();

                            try
                            {
                                subitem_function.TipFunction = subitem2.Element("TipFunction").Value.ToString();
                            }
                            catch
                            {
                                subitem_function.TipFunction = "false";
                            }

                            // The required elements and the adapter lookup match getUILDiagConfig.
                            // A missing element here stops the save with -1 before anything is
                            // written to disk.
                            subitem_function.Adapter.Path = subitem2.Element("Adapter").Element("Path").Value.ToString();
                            if (!AdapterConfigInitialized)
                            {
                                ParseAdapter.GetAdapterNameInfoAll(subitem_function.Adapter.Path, ref ADAPTER_Name);
                            }
                            subitem_function.Analyse.Path = subitem2.Element("Analyse").Element("Path").Value.ToString();
                            subitem_function.Analyse.DemoPath = subitem2.Element("Analyse").Element("DemoPath").Value.ToString();
                            subitem_function.Protocol.ProtocolBussinessPath = subitem2.Element("Protocol").Element("ProtocolBussinessPath").Value.ToString();
                            subitem_function.Protocol.ProtocolDataLinkPath = subitem2.Element("Protocol").Element("ProtocolDataLinkPath").Value.ToString();
                            subitem_function.Protocol.ProtocolServicePath = subitem2.Element("Protocol").Element("ProtocolServicePath").Value.ToString();
                            subitem_function.Protocol.Seed2KeyPath = subitem2.Element("Protocol").Element("Seed2KeyPath").Value.ToString();
                            subitem_function.Protocol.ProtocolConfigPath = subitem2.Element("Protocol").Element("ProtocolConfigPath").Value.ToString();
                            subitem_function.Protocol.ProtocolAnalysePath = subitem2.Element("Analyse").Element("Path").Value.ToString();
                            try
                            {
                                subitem_function.Protocol.ProtocolDataLinkType = subitem2.Element("Protocol").Element("ProtocolDataLinkType").Value.ToString();
                            }
                            catch
                            {

                            }
                            subitem_function.Icon = subitem2.Attribute("icon").Value.ToString();
                            subitem_function.Name = subitem2.Attribute("name").Value.ToString();
                            // Function names are written into the document here, before the
                            // FunctionHealth entries of the same function are read.
                            subitem2.Attribute("name").Value = groups_md[group_index].Controllers[controller_index].Functions[function_index].Name;
                            subitem_function.Location = subitem2.Attribute("location").Value.ToString();
                            subitem_function.Id = subitem2.Attribute("id").Value.ToString();
                            subitem_function.Size = subitem2.Attribute("size").Value.ToString();
                            subitem_function.Color = subitem2.Attribute("color").Value.ToString();
                            subitem_function.DemoModeEnable = subitem2.Attribute("demo").Value.ToString();

                            try
                            {
                                subitem_function.SubFunc = subitem2.Attribute("subFunc").Value.ToString();
                                subitem_function.Type = subitem2.Attribute("type").Value.ToString();
                                subitem_function.ECUS_Name = subitem2.Element("ECUS").Element("Names").Value.ToString();
                                subitem_function.ECUS_ReadSequence = subitem2.Element("ECUS").Element("ReadSequence").Value.ToString();
                            }
                            catch
                            {
                            }
                            // The skip rule is the same as in getUILDiagConfig: a failing health
                            // entry jumps to the next Function before function_index is advanced.
                            try
                            {
                                IEnumerable<XElement> subitems6 =
                                    from subitem6
                                    in subitem2.Descendants("FunctionHealth")
                                    select subitem6;

                                foreach (XElement item_health in subitems6)
                                {
                                    UILDiagConfig_Function_Health subitem_function_health = new UILDiagConfig_Function_Health();
                                    subitem_function_health.Adapter = new UILDiagConfig_Adapter();
                                    subitem_function_health.Analyse = new UILDiagConfig_Analyse();
                                    subitem_function_health.Protocol = new UILDiagConfig_Protocol();
                                    subitem_function_health.Adapter.Path = item_health.Element("Adapter").Element("Path").Value.ToString();
                                    if (!AdapterConfigInitialized)
                                    {
                                        ParseAdapter.GetAdapterNameInfoAll(subitem_function.Adapter.Path, ref ADAPTER_Name);
                                    }
                                    subitem_function_health.Analyse.Path = item_health.Element("Analyse").Element("Path").Value.ToString();
                                    subitem_function_health.Protocol.ProtocolBussinessPath = item_health.Element("Protocol").Element("ProtocolBussinessPath").Value.ToString();
                                    subitem_function_health.Protocol.ProtocolDataLinkPath = item_health.Element("Protocol").Element("ProtocolDataLinkPath").Value.ToString();
                                    subitem_function_health.Protocol.ProtocolServicePath = item_health.Element("Protocol").Element("ProtocolServicePath").Value.ToString();
                                    subitem_function_health.Protocol.Seed2KeyPath = item_health.Element("Protocol").Element("Seed2KeyPath").Value.ToString();
                                    subitem_function_health.Protocol.ProtocolConfigPath = item_health.Element("Protocol").Element("ProtocolConfigPath").Value.ToString();
                                    subitem_function_health.Protocol.ProtocolAnalysePath = item_health.Element("Analyse").Element("Path").Value.ToString();
                                    subitem_function_health.ProtocolType = (ECUProtocolType)Enum.Parse(typeof(ECUProtocolType), item_health.Attribute("protocolType").Value.ToString().Replace(" ", ""));
                                    subitem_function_health.Id = item_health.Attribute("id").Value.ToString();
                                    subitem_function.Function_Health.Add(subitem_function_health);
                                }
                            }
                            catch
                            {
                                //Failed, jump
                                continue;
                            }


                            subitem_function.Multi_protocolType = subitem2.Attribute("protocolType").Value.ToString();
                            // A single protocol type must still parse here, since a parse failure
                            // ends the save with -1 in the same way it ends the read.
                            if (!subitem_function.Multi_protocolType.Contains(';'))
                            {
                                subitem_function.ProtocolType = (ECUProtocolType)Enum.Parse(typeof(ECUProtocolType), subitem2.Attribute("protocolType").Value.ToString().Replace(" ", ""));
                            }
                            function_index++;
                            subitem_controller.Functions.Add(subitem_function);
                        }
                        // controller_index advances for every controller, because controllers are
                        // never skipped. That keeps it aligned with the Controllers lists in
                        // groups_md.
                        controller_index++;
                        group_item.Controllers.Add(subitem_controller);
                    }
                    group_index++;
                    groups.Add(group_item);
                }
                // saved starts as the in-memory document. For an encrypted source, XMLEncrypt
                // replaces it with the encrypted form, and a plain source is written back as plain
                // XML.
                XDocument saved = document;
                // If encryption reports failure, nothing is written and the method returns -1. The
                // edits remain in the in-memory document for a later attempt.
                if (encrypted && !DiagXMLDecrypt.XMLEncrypt(document, ref saved))
                {
                    return -1;
                }
                // Saving is the last step, so a -1 from any earlier step means this call has not
                // touched the file at Path.
                saved.Save(Path);
                return 0;
            }
            catch (Exception ex)
            {
                DiagSmartLog.TestLog4Net.DiagSmartLogger.WriteLog(typeof(UILDiagConfig), ex);
                return -1;
            }
        }

        /// <summary>
        /// 设置所选的适配器
        /// </summary>
        /// <param name="whatFile">配置类型，"Adapter" 时生效</param>
        /// <param name="text">所选的适配器</param>
        /// <returns></returns>
        public int setUILDiagConfig(string whatFile, string text)
        {
            // This overload only reads the document to find adapter paths. It neither changes the
            // document nor saves it.
            Dictionary<string, string> ADAPTER_Name = new Dictionary<string, string>();
            try
            {
                IEnumerable<XElement> items =
                    from item
                    in document.Element("DiagSetting").Descendants("Group")
                    select item;
                // Every Function under every Controller of every Group is visited, with the same
                // Descendants matching as the other walks.
                foreach (XElement item in items)
                {
                    //Controller
                    IEnumerable<XElement> subitems1 =
                        from subitem
                        in item.Descendants("Controller")
                        select subitem;

                    foreach (XElement subitem1 in subitems1)
                    {
                        //Functions
                        IEnumerable<XElement> subitems2 =
                            from subitem2
                            in subitem1.Descendants("Function")
                            select subitem2;

                        foreach (XElement subitem2 in subitems2)
                        {
                            string ADAPTER_path = "";
                            // The Adapter/Path element is required here too. A function without it
                            // throws and ends the walk with -1, even if earlier paths were already
                            // passed on.
                            ADAPTER_path = subitem2.Element("Adapter").Element("Path").Value.ToString();
                            // The path may list several entries separated by ';'. For example,
                            // "a.xml;b.xml" gives two entries and two calls, while an empty path
                            // still gives one empty entry.
                            for (int i = 0; i < ADAPTER_path.Split(';').Count(); i++)
                            {
                                // The call is made only when whatFile equals "Adapter" exactly,
                                // with matching case. Any other value walks the whole tree without
                                // effect and returns 0.
                                if (whatFile == "Adapter")
                                {
                                    // Each entry is handed to ParseAdapter together with the
                                    // chosen adapter text. Storing the selection is left to
                                    // ParseAdapter.
                                    ParseAdapter.SetAdapterSelected(ADAPTER_path.Split(';')[i], text);
                                }
                            }
                        }
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                // Entries handed to ParseAdapter before the failure keep their selection, because
                // nothing here undoes them.
                DiagSmartLog.TestLog4Net.DiagSmartLogger.WriteLog(typeof(UILDiagConfig), ex);
                return -1;
            }
        }
    }


}
