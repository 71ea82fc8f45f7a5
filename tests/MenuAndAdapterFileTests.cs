/*
 * Builds XML fixtures in a temporary folder for the adapter catalogue, the diagnosis menu, event
 * settings, triggers, statistics and error-code tables. It parses each fixture and asserts on the
 * objects that come back. Where a writer exists, a test edits the parsed structure, writes it
 * back, reparses it to check the round trip, and then repeats the write under
 * DiagSettingFile.WriteKeepsEncryption. Every test runs inside a TempFolder scoped by a using
 * block. Adapter and ErrorCodes are shared fixture builders, so the tests that use them expect the
 * same names, flags and texts.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DiagnosisFile_XML.XML_Adapter;
using DiagnosisFile_XML.XML_DiagEvent;
using DiagnosisFile_XML.XML_ErrorCode;
using DiagnosisFile_XML.XML_Statistic;
using DiagnosisFile_XML.XML_Trigger;
using DiagSmartException.Parse;
using UILViewSupport.UILDiagSetting;
using VelmeFen.Redevelopment.BusinessLayer;
using VelmeFen.Redevelopment.BusinessLayer.HInterface;
using Xunit;
using ZENLELIX.Model;
using static Diagnosis.Tests.XmlInput;

namespace Diagnosis.Tests
{
    /// <summary>
    /// Part 004's readers and writers of the menu, adapter catalogue, events, triggers, statistics and error codes.
    /// </summary>
    public class MenuAndAdapterFileTests
    {
        /// <summary>
        /// Builds one DiagAdapter element with a single OBD hardware interface on channel 1, two
        /// pins (numbers 6 and 14, both at busrate 500000) and one driver DLL. The name is reused
        /// in the icon, class and DLL path, which is why the tests expect "A2.png", "AdapterA2" and
        /// "A2.dll". Anything passed in `more` is appended after the driver list; this is how A2
        /// gets its extra attribute and its jumper interface.
        /// </summary>
        static XElement Adapter(string name, string select, string standard, params object[] more)
        {
            return Element("DiagAdapter", "select=" + select + " name=" + name + " hardwareVersion=1.0 description=USB icon=" + name + ".png company=Workshop type=USB standard=" + standard + " class=Adapter" + name + " vid=0483 pid=5740",
                new XElement("HardwareInterfaces", Element("HardwareInterface", "type=OBD channelID=1 description=OBD select=true timeout=1000",
                    Element("Pin", "busrate=500000 number=6 class=CAN_H channel=1 description=High select=true passFilter=7E8"),
                    Element("Pin", "busrate=500000 number=14 class=CAN_L channel=1 description=Low select=true passFilter=7E8"))),
                new XElement("DriverDLLs", Element("DriverDLL", "path=" + name + ".dll version=2.1")), more);
        }

        /// <summary>
        /// Writes a two-adapter catalogue (A1 with standard DIAGTALENT, A2 with j2534) under the
        /// given file name and returns its path. The caller sets each select flag, so the same
        /// builder yields a file with A1 selected, A2 selected, or neither.
        /// </summary>
        static string Adapters(TempFolder folder, string name, string firstSelect, string secondSelect)
        {
            // Only A2 carries a JumperInterfaces block, with one jump pin marked
            // resistance120=true; the first test reads that flag back through
            // HJumperBoxInterfaces.
            return folder.Xml(name, new XElement("DiagAdapters", Adapter("A1", firstSelect, "DIAGTALENT"),
                Adapter("A2", secondSelect, "j2534", new XAttribute("sampoint", "80"), new XElement("JumperInterfaces", Element("JumperInterface", "type=DB9 channelID=2 description=Box select=true",
                    Element("JumpPin", "number=3 class=CAN_H channel=2 description=High select=true jumpNumber=J1 resistance120=true"))))));
        }

        [Fact]
        public void AdapterCatalogueIsReadSelectedAndConfigured()
        {
            using (TempFolder folder = new TempFolder())
            {
                // A1 is unselected and A2 is selected, so ParseAdapterMethod must hand back A2.
                string path = Adapters(folder, "Adapters.xml", "false", "true");

                HInterfaceBase adapter;
                // A status of 0 means success, and the out parameter holds the single selected
                // adapter rather than the whole catalogue.
                Assert.Equal(0, ParseAdapter.ParseAdapterMethod(path, out adapter));
                // TeminalClass comes from the class attribute ("Adapter" + name). Mode and
                // Powervoltage have no attribute in the fixture, so these expectations fix the
                // parser's defaults.
                Assert.Equal(new[] { "A2", "AdapterA2", "50", "0", "" }, new[] { adapter.TerminalName, adapter.TeminalClass, adapter.Sampoint, adapter.Mode, adapter.Powervoltage });
                // The lowercase "j2534" in the XML maps onto the enum member J2534.
                Assert.Equal(HInterfaceStandard.J2534, adapter.Standard);
                // Pins come back in document order, pin 6 then pin 14.
                Assert.Equal(new[] { 6, 14 }, adapter.HHardwareInterfaces[0].TerminalPins.Select(p => p.PinNumber));
                Assert.Equal("A2.dll", adapter.DllDrivers[0].Path);
                Assert.True(adapter.HJumperBoxInterfaces[0].TerminalPins[0].Resistance120);
                // Status codes: a catalogue with no selected adapter gives 8, and a file whose
                // root is not DiagAdapters gives 255.
                Assert.Equal(8, ParseAdapter.ParseAdapterMethod(Adapters(folder, "None.xml", "false", "false"), out adapter));
                Assert.Equal(255, ParseAdapter.ParseAdapterMethod(folder.File("bad.xml", "<Other/>"), out adapter));

                // GetAdapterNameInfoAll fills a name-to-icon map for every adapter, whatever its
                // select flag.
                Dictionary<string, string> icons = new Dictionary<string, string>();
                Assert.Equal(0, ParseAdapter.GetAdapterNameInfoAll(path, ref icons));
                Assert.Equal(new[] { "A1.png", "A2.png" }, new[] { icons["A1"], icons["A2"] });

                // SetAdapterSelected rewrites the file so that A1 becomes the selected entry. The
                // reparse confirms it, and A1's second pin still has the fixture busrate of
                // 500000.
                Assert.Equal(0, ParseAdapter.SetAdapterSelected(path, "A1"));
                Assert.Equal(0, ParseAdapter.ParseAdapterMethod(path, out adapter));
                Assert.Equal(new[] { "A1", "500000" }, new[] { adapter.TerminalName, adapter.HHardwareInterfaces[0].TerminalPins[1].Busrate.ToString() });

                // With only a busrate, SetAdapterParam sets both pins of the selected adapter A1
                // to 250000.
                Assert.Equal(0, ParseAdapter.SetAdapterParam(path, "250000"));
                Assert.Equal(0, ParseAdapter.ParseAdapterMethod(path, out adapter));
                Assert.Equal(new[] { 250000, 250000 }, adapter.HHardwareInterfaces[0].TerminalPins.Select(p => p.Busrate));

                // With busrate, pin number and adapter name, the call switches the selection to
                // A2, marks only pin 14 selected, and sets pin 14 to 125000. Pin 6 reads 250000,
                // so the earlier busrate-only call had already reached A2's pins as well.
                Assert.Equal(0, ParseAdapter.SetAdapterParam(path, "125000", "14", "A2"));
                Assert.Equal(0, ParseAdapter.ParseAdapterMethod(path, out adapter));
                Assert.Equal("A2", adapter.TerminalName);
                Assert.Equal(new[] { false, true }, adapter.HHardwareInterfaces[0].TerminalPins.Select(p => p.IsSelect));
                Assert.Equal(new[] { 250000, 125000 }, adapter.HHardwareInterfaces[0].TerminalPins.Select(p => p.Busrate));
                // A pin number that A2 does not have (99) is rejected with -4.
                Assert.Equal(-4, ParseAdapter.SetAdapterParam(path, "125000", "99", "A2"));
            }
        }

        [Fact]
        public void MenuIsReadRenamedAndMultiEcuFunctionsAreSplit()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Both catalogues select A1. Menu functions refer to them by file name, and
                // Adapters2.xml is later the file that setUILDiagConfig("Adapter", "A2") is
                // checked against.
                Adapters(folder, "Adapters.xml", "true", "false");
                Adapters(folder, "Adapters2.xml", "true", "false");
                // A FunctionHealth entry attached to the UDS function; the test reads back its id
                // H1 and its analyse path.
                XElement health = Element("FunctionHealth", "protocolType=StandardISO14229 id=H1",
                    new XElement("Adapter", new XElement("Path", "Adapters.xml")), new XElement("Analyse", new XElement("Path", "Health.xml")),
                    new XElement("Protocol", TextElements("ProtocolBussinessPath=B.xml ProtocolDataLinkPath=L.xml ProtocolServicePath=S.xml Seed2KeyPath=K.dll ProtocolConfigPath=C.xml")));
                // Two groups. Engine has controller EMS with a UDS function and a Multi function
                // whose name, protocol type, adapter path and subFunc are semicolon-joined lists
                // in matching positions. Body (demo=true) has one KWP function.
                string path = folder.Xml("Menu.xml", new XElement("DiagSetting",
                    Element("Group", "icon=g.png name=Engine id=1 color=Blue location=0,0 size=1,1 demo=false",
                        Element("Controller", "icon=c.png id=1 location=0,0 name=EMS size=1,1 color=Blue demo=false",
                            Function("UDS", "StandardISO14229", "Adapters.xml", health),
                            Function("EMS;TCU", "StandardISO14229;StandardISO14230K", "Adapters.xml;Adapters2.xml", new XAttribute("subFunc", "01;02"), new XAttribute("type", "Multi"), new XElement("ECUS", TextElements("Names=EMS;TCU ReadSequence=1;2"))))),
                    Element("Group", "icon=g.png name=Body id=2 color=Red location=0,0 size=1,1 demo=true",
                        Element("Controller", "icon=c.png id=2 location=0,0 name=BCM size=1,1 color=Red demo=true", Function("KWP", "StandardISO14230K", "Adapters.xml")))));

                UILDiagConfig config = new UILDiagConfig();
                List<UILDiagConfig_Group> groups;
                // Initialize has to load the file before getUILDiagConfig can return groups; a
                // fresh UILDiagConfig that skipped it returns -1.
                Assert.Equal(0, config.Initialize(path));
                Assert.Equal(0, config.getUILDiagConfig(out groups));
                Assert.Equal(new[] { "Engine", "Body" }, groups.Select(g => g.Name));
                List<UILDiagConfig_Function> functions = groups[0].Controllers[0].Functions;
                Assert.Equal(new[] { "UDS", "EMS;TCU" }, functions.Select(f => f.Name));
                Assert.Equal(ECUProtocolType.StandardISO14229, functions[0].ProtocolType);
                Assert.Equal(new[] { "H1", "Health.xml" }, new[] { functions[0].Function_Health[0].Id, functions[0].Function_Health[0].Analyse.Path });
                // Neither attribute is in the fixture, so TipFunction reads as "false" and Frames
                // as an empty string.
                Assert.Equal(new[] { "false", "" }, new[] { functions[0].TipFunction, groups[0].Controllers[0].Frames });
                Assert.Equal(ECUProtocolType.StandardISO14230K, groups[1].Controllers[0].Functions[0].ProtocolType);

                List<UILDiagConfig_Function> split = new List<UILDiagConfig_Function>();
                // deal splits the Multi function by position, giving item i of every semicolon
                // list to split function i. For example, "EMS;TCU" with subFunc "01;02" and
                // adapters "Adapters.xml;Adapters2.xml" yields EMS/01/Adapters.xml and
                // TCU/02/Adapters2.xml.
                MultiFunctionDeal.deal(functions[1], ref split);
                Assert.Equal(new[] { "EMS", "TCU" }, split.Select(f => f.Name));
                Assert.Equal(new[] { "StandardISO14229", "StandardISO14230K" }, split.Select(f => f.ProtocolType.ToString()));
                Assert.Equal(new[] { "Adapters.xml", "Adapters2.xml" }, split.Select(f => f.Adapter.Path));
                Assert.Equal(new[] { "01", "02" }, split.Select(f => f.SubFunc));

                // Edits are made on the returned objects and saved to a new file. Reading that
                // file through a new UILDiagConfig confirms the renamed group and function.
                groups[1].Name = "Chassis";
                groups[0].Controllers[0].Functions[1].Name = "EMS;TCU2";
                string saved = Path.Combine(folder.Path, "Saved.xml");
                Assert.Equal(0, config.setUILDiagConfig(saved, groups));
                UILDiagConfig again = new UILDiagConfig();
                Assert.Equal(0, again.Initialize(saved));
                Assert.Equal(0, again.getUILDiagConfig(out groups));
                Assert.Equal(new[] { "Engine", "Chassis" }, groups.Select(g => g.Name));
                Assert.Equal("EMS;TCU2", groups[0].Controllers[0].Functions[1].Name);
                // The lambda re-initialises `again` from the saved file and writes the same groups
                // back; the writer's status is what the lambda returns.
                DiagSettingFile.WriteKeepsEncryption(folder, saved, () => { again.Initialize(saved); return again.setUILDiagConfig(saved, groups); });

                // The two-string overload takes a key and a value. After setting "Adapter" to
                // "A2", Adapters2.xml (referenced by the Multi function) reports A2 as selected.
                Assert.Equal(0, config.setUILDiagConfig("Adapter", "A2"));
                HInterfaceBase adapter;
                Assert.Equal(0, ParseAdapter.ParseAdapterMethod(Path.Combine(folder.Path, "Adapters2.xml"), out adapter));
                Assert.Equal("A2", adapter.TerminalName);
                Assert.Equal(-1, new UILDiagConfig().getUILDiagConfig(out groups));
            }
        }

        [Fact]
        public void EventsDisplaysAndInputsAreReadAndTipsWrittenBack()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Local builders: Combo makes a combo list whose one function names a single file
                // path, and NoComm makes an EventsNoComm entry wrapping one function called
                // "NoComm" plus the given name.
                XElement Combo(string name, string file) => Element("Comboxlist", "name=" + name + " order=1 enable=true", Element("Function", "id=1", Element("FilePath", "", file)));
                XElement NoComm(string name) => Element("EventsNoComm", "name=" + name + " order=1 enable=true", Function("NoComm" + name, "StandardISO14229", "Adapters.xml"));
                // The Events section holds two events plus no-comm entry A. Displays holds a
                // display with two textkeys and a combo. Inputs holds a combo, a separate Nocomm
                // section holds entry B, and Tips holds the start and stop texts.
                XElement root = new XElement("EventSetting",
                    Element("Events", "enable=true",
                        Element("Event", "name=Start order=1 enable=true", Function("UDS", "StandardISO14229", "Adapters.xml"), Function("KWP", "StandardISO14230K", "Adapters.xml")),
                        Element("Event", "name=Stop order=2 enable=false", Function("UDS", "StandardISO14229", "Adapters.xml")),
                        NoComm("A")),
                    new XElement("Displays",
                        Element("Display", "name=Speed order=1 enable=true", Element("Function", "id=1 enable=true", Element("textkey", "", "speed"), Element("textkey", "", "rpm"))),
                        Combo("Files", "a.xml")),
                    new XElement("Inputs", Combo("Inputs", "b.xml")),
                    new XElement("Nocomm", NoComm("B")),
                    Tips("start=Starting stop=Stopping"));
                string path = folder.Xml("Events.xml", root);

                structXML_DiagEventSetting setting;
                // The constructor reads the file and returns the result through the out parameter;
                // it reports no status.
                new parseXML_DiagEvent(path, out setting);
                Assert.Equal("true", setting.enable);
                Assert.Equal(new[] { "Start", "Stop" }, setting.diagEnventlist.Select(e => e.name));
                Assert.Equal(ECUProtocolType.StandardISO14230K, setting.diagEnventlist[0].Functions[1].ProtocolType);
                Assert.Equal(new[] { "speed", "rpm" }, setting.diagDisplaylist[0].Functions[0].textkeys);
                Assert.Equal(new[] { "a.xml", "b.xml" }, new[] { setting.diagDisplayComboxlist[0].Functions[0].FilePaths[0], setting.diagInputComboxlist[0].Functions[0].FilePaths[0] });
                // No-comm entries from the Events section and from the Nocomm section end up in
                // one list, A before B.
                Assert.Equal(new[] { "A", "B" }, setting.diagEnventlistNoComm.Select(e => e.name));
                Assert.Equal("Stopping", setting.Tips["stop"]);

                setting.Tips["stop"] = "Stopped";
                // setXML_DiagEvent is an instance method, so a parser is built first and its own
                // parsed result is thrown away. Only the Tips change is checked after the reparse;
                // the start text survives unchanged.
                new parseXML_DiagEvent(path, out structXML_DiagEventSetting unused).setXML_DiagEvent(path, setting);
                new parseXML_DiagEvent(path, out setting);
                Assert.Equal(new[] { "Starting", "Stopped" }, new[] { setting.Tips["start"], setting.Tips["stop"] });
                DiagSettingFile.WriteKeepsEncryption(folder, path, () => { new parseXML_DiagEvent(path, out structXML_DiagEventSetting read).setXML_DiagEvent(path, setting); return 0; });

                // Without the Nocomm section only entry A remains, so the parser tolerates that
                // section being absent.
                root.Element("Nocomm").Remove();
                new parseXML_DiagEvent(folder.Xml("EventsWithoutNocomm.xml", root), out setting);
                Assert.Equal(new[] { "A" }, setting.diagEnventlistNoComm.Select(e => e.name));
            }
        }

        [Fact]
        public void TriggersAndATriggerConfigurationAreRead()
        {
            using (TempFolder folder = new TempFolder())
            {
                // The first trigger has input and output child elements; the second has none.
                string list = folder.Xml("Triggers.xml", new XElement("Triggers",
                    Element("Trigger", "name=Speed path=speed.dll config=speed.xml", TextElements("input=rpm output=alarm")),
                    Element("Trigger", "name=Load path=load.dll config=load.xml")));
                Triggers triggers = null;
                Assert.Equal(0, new ParseTriggers().parseTriggers(list, ref triggers));
                Assert.Equal(new[] { "Speed", "Load" }, triggers.TRiggers.Select(t => t.Name));
                // A trigger with no input element reads its Intput as an empty string rather than
                // null.
                Assert.Equal(new[] { "speed.xml", "rpm", "alarm", "" }, new[] { triggers.TRiggers[0].Trigger_config_path, triggers.TRiggers[0].Intput, triggers.TRiggers[0].Output, triggers.TRiggers[1].Intput });

                // In the trigger config, ENDIAN4FLAG is read into Endian4Anlyse, and the Analyse
                // path lands in Protocol.ProtocolAnalysePath next to the protocol file paths.
                string config = folder.Xml("Trigger.xml", Element("TriggerConfig", "version=V1 readby=22 FLAG=F190 memorySize=2 ConvertMethod=HEX ENDIAN4FLAG=BIG a2lPath=a.a2l eolPath=e.eol",
                    new XElement("Adapter", new XElement("Path", "Adapters.xml")), new XElement("Analyse", new XElement("Path", "Analyse.xml")),
                    new XElement("Protocol", TextElements("ProtocolBussinessPath=B.xml ProtocolDataLinkPath=L.xml ProtocolServicePath=S.xml Seed2KeyPath=K.dll ProtocolConfigPath=C.xml ProtocolDataLinkType=CAN"))));
                Trigger_Config triggerConfig = new Trigger_Config();
                Assert.Equal(0, new ParseTriggerConfig().ParseTriggerConfigXml(config, ref triggerConfig));
                Assert.Equal(new[] { "2", "BIG", "Analyse.xml", "CAN" }, new[] { triggerConfig.MemorySize, triggerConfig.Endian4Anlyse, triggerConfig.Protocol.ProtocolAnalysePath, triggerConfig.Protocol.ProtocolDataLinkType });
            }
        }

        [Fact]
        public void StatisticsDefinitionsAreRead()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Factors builds a NUMERATOR (a, b, c) and DENOMINATOR (d, e, f) pair under a root
                // element. Info places it both at table level (COMPU_PARAMS) and inside
                // SHOWING_METHOD (Compute_Factor), which is why b="2" and f="1" can be read at
                // either level.
                XElement Factors(string name) => new XElement(name, new XElement("root", new XElement("NUMERATOR", TextElements("a=0 b=2 c=0")), new XElement("DENOMINATOR", TextElements("d=0 e=0 f=1"))));
                XElement Info(string name) => Element("Table_Local_Info", "readby=22 type=MAP", TextElements("FLAG=0100 NAME=" + name + " VARINAME=v StartBit=0 EndBit=15 MapSize=4 UNIT=h ComputeMethod=LINEAR"), Factors("COMPU_PARAMS"),
                    new XElement("SHOWING_METHOD", TextElements("VaraibleName=v FLAG_Explain=f ParaType=MAP ComputeMethod_Explain=LINEAR"), Factors("Compute_Factor")));
                string path = folder.Xml("Statistic.xml", new XElement("StatisticInfo",
                    Element("Version", "version=V1 FLAG=F190 readby=22 ConvertMethod=ASCII ENDIAN4FLAG=BIG ENDIAN4INFO=BIG", Info("Hours"), Info("Starts"))));

                ZENLELIX_Parse_Statistic statistic = null;
                Parse_StatisticXML parser = new Parse_StatisticXML();
                Assert.Equal(0, parser.parse_XML_Statistic(path, ref statistic));
                // The file has exactly one Version element, so StatisticVersions must hold exactly
                // one entry, whose tips keep the order Hours then Starts.
                ZENLELIX_Parse_StatisticVersion version = Assert.Single(statistic.StatisticVersions);
                Assert.Equal(new[] { "Hours", "Starts" }, version.StatisticTips.Select(t => t.Name));
                Assert.Equal(new[] { "2", "1", "2" }, new[] { version.StatisticTips[0].Facter_b, version.StatisticTips[0].Facter_f, version.StatisticTips[1].ShowTips[0].Facter_b });
                // A file whose root is not StatisticInfo returns -1.
                Assert.Equal(-1, parser.parse_XML_Statistic(folder.File("bad.xml", "<Other/>"), ref statistic));
            }
        }

        /// <summary>
        /// Builds one table version. Layer codes 01 and 02; service code 10 under layers 01 and 02;
        /// subfunction 03 under layer 02; error code 22 under both layers, each with a method and a
        /// reason. layFlag ties a row to its layer code, and rows built with a null layFlag get no
        /// attributes.
        /// </summary>
        static XElement ErrorCodes()
        {
            XElement Row(string table, string layFlag, string flag, string description, params XElement[] more) =>
                Element(table, layFlag == null ? "" : "layFlag=" + layFlag, new XElement("FLAG", flag), new XElement("DESCRIPTION", description), more);
            return new XElement("ErrorCodes", new XElement("Version",
                Row("TableLayerCode", null, "01", "Adapter: "), Row("TableLayerCode", null, "02", "Protocol: "),
                Row("TableServiceCode", "01", "10", "connect, "), Row("TableServiceCode", "02", "10", "session, "),
                Row("TableSubFunCode", "02", "03", "extended: "),
                Row("TableErrorCode", "01", "22", "no answer", TextElements("METHOD=Plug REASON=Unplugged")),
                Row("TableErrorCode", "02", "22", "refused", TextElements("METHOD=Retry REASON=Busy"))));
        }

        [Fact]
        public void ErrorCodeTableIsReadAndTextsWrittenBack()
        {
            using (TempFolder folder = new TempFolder())
            {
                string path = folder.Xml("Error_code.xml", ErrorCodes());
                struct_XML_ErrorCode codes;
                Assert.Equal(0, parse_XML_ErrorCode.parse_XML_ErrorCodeStruct(path, out codes));
                Assert.Equal(new[] { "01", "02" }, codes.TableLayerCodelst.Select(c => c.FLAG));
                Assert.Equal(new[] { "02", "Busy" }, new[] { codes.TableErrorCodelst[1].layFlag, codes.TableErrorCodelst[1].REASON });

                // Changes the service text under layer 02 and the method of the first error row.
                // The reparse also checks that the untouched service row under layer 01 still
                // reads "connect, ".
                codes.TableServiceCodelst[1].DESCRIPTION = "diagnostic session, ";
                codes.TableErrorCodelst[0].METHOD = "Plug it in";
                Assert.Equal(0, parse_XML_ErrorCode.set_XML_ErrorCodeStruct(path, codes));
                Assert.Equal(0, parse_XML_ErrorCode.parse_XML_ErrorCodeStruct(path, out codes));
                Assert.Equal(new[] { "diagnostic session, ", "Plug it in", "connect, " }, new[] { codes.TableServiceCodelst[1].DESCRIPTION, codes.TableErrorCodelst[0].METHOD, codes.TableServiceCodelst[0].DESCRIPTION });
                DiagSettingFile.WriteKeepsEncryption(folder, path, () => parse_XML_ErrorCode.set_XML_ErrorCodeStruct(path, codes));
            }
        }

        [Fact]
        public void ErrorCodeMessageIsBuiltFromTheLanguageAndTheTable()
        {
            using (TempFolder folder = new TempFolder())
            {
                // The language file selects English with folderName EN, and the only error table
                // is written under Documents/ErrorCode/EN, so the message texts below have to come
                // from that folder.
                folder.Xml("Function/FunctionSetting_Language.xml", new XElement("Function",
                    Element("Chinese", "key=zh folderName=ZH select=false", "Chinese"), Element("English", "key=en folderName=EN select=true", "English")));
                folder.Xml("Documents/ErrorCode/EN/Error_code.xml", ErrorCodes());

                // CombineErrorCode packs the four bytes from high to low: 0x02, 0x10, 0x03, 0x22
                // gives 0x02100322.
                int code = ErrorCodeDeal.CombineErrorCode(0x02, 0x10, 0x03, 0x22);
                Assert.Equal(0x02100322, code);
                // Traced: the prefix and the 8-digit hex code, then layer 02 "Protocol: ", service
                // 10 under layer 02 "session, ", subfunction 03 "extended: ", and error 22 under
                // layer 02 "refused". The reason "Busy" and the method "Retry" follow on separate
                // lines.
                Assert.Equal("Error:02100322:Protocol: session, extended: refused\nBusy\nRetry", ShowErrorDetail.ShowDetailError("Error", code, false));
                // In 0x01990000, layer 01 exists but service 0x99 has no row, so the message stops
                // after "Adapter: " and has no reason or method lines.
                Assert.Equal("Error:01990000:Adapter: ", ShowErrorDetail.ShowDetailError("Error", 0x01990000, false));
            }
        }
    }
}
