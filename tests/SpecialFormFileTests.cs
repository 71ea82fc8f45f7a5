/*
 * Tests, with xUnit, the readers and writers that load UI text files into form objects and save
 * edits back. Each test builds an XML file in a TempFolder, parses it, checks some values, changes
 * some fields, writes, and parses again to confirm the change stuck. Several tests also pass the
 * same write call to DiagSettingFile.WriteKeepsEncryption, and others write an RSA-encrypted file
 * and check that edited text never shows in the raw file. The configuration test changes an
 * adapter list held statically by Parse_XML_ConfigForm, so it clears that list in a finally block
 * to keep other tests unaffected.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;
using DiagEncrypt;
using DiagnosisFile_XML.XML_UI_1939_NOxCheckForm;
using DiagnosisFile_XML.XML_UI_ConfigForm;
using DiagnosisFile_XML.XML_UI_LoginForm;
using DiagnosisFile_XML.XML_UI_MainForm;
using DiagnosisFile_XML.XML_UI_RemoteFlashINI;
using DiagnosisFile_XML.XML_UI_RepairDataForm;
using DiagnosisFile_XML.XML_UI_RepairDirectForm;
using DiagnosisFile_XML.XML_UI_UDS_KWP_Demo.DataFlow;
using DiagnosisFile_XML.XML_UI_UDS_KWP_Demo.DTC;
using DiagnosisFile_XML.XML_UI_UDS_KWP_Demo.EngineInfo;
using DiagnosisFile_XML.XML_UI_UDS_KWP_DTCForm;
using DiagnosisFile_XML.XML_UI_UDS_KWP_Flash;
using Xunit;
using static Diagnosis.Tests.XmlInput;

namespace Diagnosis.Tests
{
    /// <summary>
    /// Part 004's UI-text readers and writers with logic of their own: lists, trees, the adapter list, the language
    /// selection, versions, flash headers and the demo files.
    /// </summary>
    public class SpecialFormFileTests
    {
        [Fact]
        public void NoxSensorCheckIsReadAndRenamedByPosition()
        {
            // The using block disposes the temporary folder even when an assertion throws.
            using (TempFolder folder = new TempFolder())
            {
                // Both projects get identical attributes apart from the name, so only their order
                // in the file tells them apart after a write.
                XElement Project(string name) => Element("Project", "name=" + name + " valuetype=uint startbit=0 endbit=15 factor=0.05 offset=-200 table=T unit=ppm JudgmentMin=0 JudgmentMax=3000 JudgmentEqual=");
                string path = folder.Xml("NOx.xml", new XElement("NOxSensers",
                    TextElements("FlayoutActionText AlertCaptionText ShowByNum StopWatchButton StartWatchButton DataTableColumn1 DataTableColumn2 DataTableColumn3"), Tips("T1=tip"),
                    new XElement("Projects", Project("Upstream"), Project("Downstream")),
                    Element("NOxSenser", "name=N1 partno=1 supplier=S1 picturepath=n1.png"), Element("NOxSenser", "name=N2 partno=2 supplier=S2 picturepath=n2.png")));

                XML_1939_NOxCheckForm form;
                Assert.Equal(0, Parse_XML_1939_NOxCheckForm.parse_XML_1939_NOxCheckForm(path, out form));
                // The list property is spelled Progjects in the form type, and its items come back
                // in document order.
                Assert.Equal(new[] { "Upstream", "Downstream" }, form.Progjects.Select(p => p.name));
                // The offset comes back as the text "-200", not as a number, and ShowByNum holds
                // the text written into its element.
                Assert.Equal(new[] { "-200", "S2", "ShowByNum" }, new[] { form.Progjects[1].offset, form.NOxSensers[1].supplier, form.ShowByNum });

                // The project is copied out, changed and stored back at index 1, so the change
                // reaches the list whether Project is a struct or a class.
                Project tailpipe = form.Progjects[1];
                tailpipe.name = "Tailpipe";
                form.Progjects[1] = tailpipe;
                NOxSenser sensor = form.NOxSensers[0];
                sensor.supplier = "Other";
                form.NOxSensers[0] = sensor;
                form.Tips["T1"] = "changed";
                // The second project is renamed and is found at the same index after the reread,
                // so the write matches projects by position rather than by name.
                Assert.Equal(0, Parse_XML_1939_NOxCheckForm.set_XML_1939_NOxCheckForm(path, form));
                Parse_XML_1939_NOxCheckForm.parse_XML_1939_NOxCheckForm(path, out form);
                Assert.Equal(new[] { "Tailpipe", "Other", "changed" }, new[] { form.Progjects[1].name, form.NOxSensers[0].supplier, form.Tips["T1"] });
                // The same write is handed to WriteKeepsEncryption with the form as it stands
                // after the reread.
                DiagSettingFile.WriteKeepsEncryption(folder, path, () => Parse_XML_1939_NOxCheckForm.set_XML_1939_NOxCheckForm(path, form));
            }
        }

        [Fact]
        public void RepairDocumentTreeIsReadAndRenamed()
        {
            using (TempFolder folder = new TempFolder())
            {
                // The tree is three levels deep, RepairDataSystem over RepairDataEcu over
                // RepairItem, with the Tips block after the systems; the Body system's ECU has no
                // items at all.
                string path = folder.Xml("RepairData.xml", new XElement("Function", new XElement("RepairData", TextElements("RepairDocText RepairDocRemindText"),
                    Element("RepairDataSystem", "name=Engine id=1", Element("RepairDataEcu", "name=EMS id=11", Element("RepairItem", "name=Wiring path=w.pdf"), Element("RepairItem", "name=Pins path=p.pdf"))),
                    Element("RepairDataSystem", "name=Body id=2", Element("RepairDataEcu", "name=BCM id=21")), Tips("T1=tip"))));

                XML_RepairDataForm form;
                // The method name is spelled parse_XML_RepirDataForm, and the setter is spelled
                // the same way.
                Assert.Equal(0, Parse_XML_RepairDataForm.parse_XML_RepirDataForm(path, out form));
                Assert.Equal(new[] { "Engine", "Body" }, form.Systems.Select(s => s.Name));
                // Each item carries its name and its file path, taken from its attributes.
                Assert.Equal(new[] { "Pins", "p.pdf" }, new[] { form.Systems[0].Ecu[0].Items[1].Name, form.Systems[0].Ecu[0].Items[1].Path });

                // The renamed ECU is the one without items, so the write has to handle an empty
                // item list as well as a full one.
                form.Systems[1].Ecu[0].Name = "Body controller";
                form.Systems[0].Ecu[0].Items[0].Name = "Harness";
                form.Tips["T1"] = "changed";
                Assert.Equal(0, Parse_XML_RepairDataForm.set_XML_RepirDataForm(path, form));
                Parse_XML_RepairDataForm.parse_XML_RepirDataForm(path, out form);
                Assert.Equal(new[] { "Body controller", "Harness", "changed" }, new[] { form.Systems[1].Ecu[0].Name, form.Systems[0].Ecu[0].Items[0].Name, form.Tips["T1"] });
                DiagSettingFile.WriteKeepsEncryption(folder, path, () => Parse_XML_RepairDataForm.set_XML_RepirDataForm(path, form));
            }
        }

        [Fact]
        public void RepairDirectionTreeAndTipsAreReadAndWritten()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Each direction item holds three file names as child elements rather than as
                // attributes.
                XElement Item(string name) => Element("RepairDirectItem", "name=" + name, TextElements("reason_filename=r.txt dataflow_filename=d.txt eg_filename=e.txt"));
                string path = folder.Xml("RepairDirect.xml", new XElement("Function", new XElement("RepairDirect",
                    TextElements("RepairDirectText PossibleDTCReason RelatedDataFlow RelatedEvent CommonFault RepairDirect2Symp"),
                    Element("RepairDirectSystem", "name=Engine id=1", Element("RepairDirectEcu", "name=EMS id=11", Item("Stall"), Item("Smoke"))), Tips("T1=tip T2=tip2"))));

                XML_RepairDirectForm form;
                // This reader lives in Parse_XML_RepairDirectForm but uses the same method name as
                // the repair data reader.
                Assert.Equal(0, Parse_XML_RepairDirectForm.parse_XML_RepirDataForm(path, out form));
                Assert.Equal(new[] { "Stall", "Smoke" }, form.Systems[0].Ecu[0].Items.Select(i => i.Name));
                // Path is an ordered sequence of the three file names: reason first, then data
                // flow, then the eg file.
                Assert.Equal(new[] { "r.txt", "d.txt", "e.txt" }, form.Systems[0].Ecu[0].Items[1].Path);

                form.Systems[0].Ecu[0].Items[1].Name = "Black smoke";
                form.Tips["T2"] = "changed";
                Assert.Equal(0, Parse_XML_RepairDirectForm.set_XML_RepirDataForm(path, form));
                Parse_XML_RepairDirectForm.parse_XML_RepirDataForm(path, out form);
                // T1 was never edited and still reads "tip", so writing one tip leaves the others
                // as they were.
                Assert.Equal(new[] { "Black smoke", "tip", "changed" }, new[] { form.Systems[0].Ecu[0].Items[1].Name, form.Tips["T1"], form.Tips["T2"] });
                DiagSettingFile.WriteKeepsEncryption(folder, path, () => Parse_XML_RepairDirectForm.set_XML_RepirDataForm(path, form));
            }
        }

        /// <summary>
        /// Builds a configuration file with one hardware entry named Old; when withUpgradeButton is
        /// false the null content is skipped by LINQ to XML, so no UpgradeButton element is
        /// written.
        /// </summary>
        static XElement ConfigForm(bool withUpgradeButton)
        {
            return new XElement("Function", new XElement("SystemConfiguration",
                TextElements("AdapterTypeText AdapterRegisterText AdapterRegisterRemindText ConfigButton RegisterButton SoftwareConfigButton HardwareConfigButton HardwareUpdate databack driverPint ImportButton AdapterTypeRemindText"),
                withUpgradeButton ? new XElement("UpgradeButton", "UpgradeButton") : null,
                new XElement("hardware", new XElement("hardwareInfor", TextElements("name=Old logo=old.png"))), Tips("T1=tip")));
        }

        /// <summary>
        /// Checks a plain round trip first, then an encrypted file whose hardware entries come from
        /// the adapter list.
        /// </summary>
        [Fact]
        public void SystemConfigurationKeepsItsEncryptionAndTakesTheAdapterList()
        {
            using (TempFolder folder = new TempFolder())
            {
                string plain = folder.Xml("Plain.xml", ConfigForm(true));
                XML_ConfigForm form;
                Assert.Equal(0, Parse_XML_ConfigForm.parse_XML_ConfigForm(plain, out form));
                // Each hardware entry is a pair of name and logo path, so Hardwares[0] holds "Old"
                // and "old.png".
                Assert.Equal(new[] { "Old", "old.png" }, form.Hardwares[0]);
                form.ConfigButton = "Configure";
                Assert.Equal(0, Parse_XML_ConfigForm.set_XML_ConfigForm(plain, form));
                // The plain file is read here with XDocument directly, which shows the new text is
                // written as readable XML.
                Assert.Equal("Configure", XDocument.Load(plain).Root.Element("SystemConfiguration").Element("ConfigButton").Value);

                // The RSA key from DiagSettingFile.Write is needed to build the encrypted
                // configuration file.
                RSACryptoServiceProvider rsa = DiagSettingFile.Write(folder);
                string path = DiagSettingFile.WriteEncrypted(folder, rsa, "Config.xml", new XDocument(ConfigForm(false)));
                try
                {
                    // With this list set, parsing takes the hardware entries and the reminder text
                    // from the list, not from the file.
                    Parse_XML_ConfigForm.SetAdapterList(new Dictionary<string, string> { { "A1", "a1.png" }, { "A2", "a2.png" } });
                    Assert.Equal(0, Parse_XML_ConfigForm.parse_XML_ConfigForm(path, out form));
                    // AdapterTypeRemindText becomes the first adapter, A1; UpgradeButton is empty
                    // because the file has no such element; and the second entry's logo is a2.png.
                    Assert.Equal(new[] { "A1", "", "a2.png" }, new[] { form.AdapterTypeRemindText, form.UpgradeButton, form.Hardwares[1][1] });

                    form.ConfigButton = "Configure";
                    form.Tips["T1"] = "changed";
                    Assert.Equal(0, Parse_XML_ConfigForm.set_XML_ConfigForm(path, form));
                    // The edited button text is absent from the raw bytes, so the setter wrote the
                    // file encrypted again.
                    Assert.DoesNotContain("Configure", File.ReadAllText(path));
                    // The list is cleared before the next parse, so anything read from here on
                    // must come from the file itself.
                    Parse_XML_ConfigForm.SetAdapterList(new Dictionary<string, string>());
                    // The selected adapter is stored in the encrypted file, and the raw text does
                    // not contain it as plain element content.
                    Assert.Equal(0, Parse_XML_ConfigForm.Write_XML_ConfigForm_SelectedAdapter(path, "A2"));
                    Assert.DoesNotContain(">A2<", File.ReadAllText(path));
                    Assert.Equal(0, Parse_XML_ConfigForm.parse_XML_ConfigForm(path, out form));
                    // Hardwares[0][0] is A1 although the list is now empty and the file began with
                    // Old, so the earlier write stored the adapter list into the file.
                    Assert.Equal(new[] { "Configure", "changed", "A2", "A1" }, new[] { form.ConfigButton, form.Tips["T1"], form.AdapterTypeRemindText, form.Hardwares[0][0] });
                    // A second write from an already decrypted form must still leave the file
                    // encrypted.
                    form.ConfigButton = "Setup";
                    Assert.Equal(0, Parse_XML_ConfigForm.set_XML_ConfigForm(path, form));
                    Assert.DoesNotContain("Setup", File.ReadAllText(path));
                }
                finally
                {
                    // Clearing the static list here stops its entries from leaking into other
                    // tests, even if an assertion above failed.
                    Parse_XML_ConfigForm.SetAdapterList(new Dictionary<string, string>());
                }
            }
        }

        [Fact]
        public void LanguageIsListedSelectedAndChanged()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Each language has a key, a folder name and a select flag as attributes, and the
                // display name as text; English starts out selected.
                string path = folder.Xml("Language.xml", new XElement("Function",
                    Element("Language", "key=zh-CN folderName=Chinese select=false", "Chinese"), Element("Language", "key=en-US folderName=English select=true", "English")));
                List<Language> languages;
                // getLanguage returns every entry in document order.
                Assert.Equal(0, XML_Language.getLanguage(path, out languages));
                Assert.Equal(new[] { "zh-CN", "en-US" }, languages.Select(l => l.key));
                Language selected;
                Assert.Equal(0, XML_Language.getLanguageSelected(path, out selected));
                Assert.Equal("English", selected.folderName);

                // Selection is made by folder name, not by key, and it moves the flag from English
                // to Chinese.
                Assert.Equal(0, XML_Language.setLanguageSelectAttri(path, "Chinese"));
                XML_Language.getLanguageSelected(path, out selected);
                Assert.Equal(new[] { "Chinese", "zh-CN" }, new[] { selected.folderName, selected.key });
                // An unknown folder name still returns 0, but afterwards getLanguageSelected
                // returns 1, so the call left no language marked as selected.
                Assert.Equal(0, XML_Language.setLanguageSelectAttri(path, "Klingon"));
                Assert.Equal(1, XML_Language.getLanguageSelected(path, out selected));
                // A file that does not exist gives -1 rather than an exception.
                Assert.Equal(-1, XML_Language.getLanguageSelected(Path.Combine(folder.Path, "missing.xml"), out selected));
            }
        }

        [Fact]
        public void LoginAndMainFormVersionsAreSetInTheirStoredForm()
        {
            using (TempFolder folder = new TempFolder())
            {
                // The login file is plain XML, and setting the version leaves the other text
                // fields, such as Chinesename, as they were.
                string login = folder.Xml("Login.xml", FormTextFileTests.SectionFile("LandForm"));
                Assert.Equal(0, Parse_XML_LoginForm.SetVersion_XML_LoginForm(login, "2.0"));
                XML_LoginForm loginForm;
                Parse_XML_LoginForm.parse_XML_LoginForm(login, out loginForm);
                Assert.Equal(new[] { "2.0", "Chinesename-text" }, new[] { loginForm.Version, loginForm.Chinesename });

                RSACryptoServiceProvider rsa = DiagSettingFile.Write(folder);
                // The main form file is written encrypted, so the version setter must decrypt,
                // change and re-encrypt it.
                string main = DiagSettingFile.WriteEncrypted(folder, rsa, "Main.xml", new XDocument(FormTextFileTests.SectionFile("MainForm")));
                Assert.Equal(0, Parse_XML_MainForm.SetVersion_XML_MainForm(main, "3.0"));
                // The new version must not appear in the raw file, yet it reads back as "3.0"
                // through the parser.
                Assert.DoesNotContain("3.0", File.ReadAllText(main));
                XML_MainForm mainForm;
                Assert.Equal(0, Parse_XML_MainForm.parse_XML_MainForm(main, out mainForm));
                Assert.Equal("3.0", mainForm.Version);
                mainForm.RunningText = "Running now";
                // A normal form write keeps the encryption too, and RunningText only shows up
                // after decrypting on parse.
                Assert.Equal(0, Parse_XML_MainForm.set_XML_MainForm(main, mainForm));
                Assert.DoesNotContain("Running now", File.ReadAllText(main));
                Assert.Equal(0, Parse_XML_MainForm.parse_XML_MainForm(main, out mainForm));
                Assert.Equal("Running now", mainForm.RunningText);
            }
        }

        [Fact]
        public void FlashFileHeaderIsRead()
        {
            using (TempFolder folder = new TempFolder())
            {
                AnalyseXml header;
                // All header fields are attributes of the single Version element under the root.
                Assert.Equal(0, Parse_XML_RemoteFlashINI.parse_AnalyseXML_UDS_KWP_RemoteFlashINI(folder.Xml("Analyse.xml",
                    new XElement("diagsmart", Element("Version", "version=V1 Length=1024 FLAG=F195 ECUType=EDC17 flagType=ID ConvertMethod=ASCII ENDIAN=BIG ENDIAN4FLAG=LITTLE"))), out header));
                // FLAGType and ENDIANFlag are filled from the flagType and ENDIAN4FLAG attributes;
                // Length is kept as the text "1024".
                Assert.Equal(new[] { "V1", "1024", "EDC17", "ID", "BIG", "LITTLE" }, new[] { header.Version, header.Length, header.ECUType, header.FLAGType, header.ENDIAN, header.ENDIANFlag });
            }
        }

        [Fact]
        public void ShadowAddressRangesAreReadAtAnyDepth()
        {
            using (TempFolder folder = new TempFolder())
            {
                // The scopes differ only in Segment, so the order of segments shows the order in
                // which the scopes were found.
                XElement Scope(string segment) => Element("AddressScope", "Segment=" + segment + " SRCStartAddress=0x1000 SRCEndAddress=0x1FFF OFFSet=0x80000000");
                XML_UDS_KWP_ShandowDataDeal ranges;
                // The second scope sits inside an unrelated Any element, and it is still found, so
                // the search covers every depth and not only the root's children.
                Assert.Equal(0, parse_XML_UDS_KWP_ShandowDataDeal.Parse_XML_UDS_KWP_ShandowDataDeal(folder.Xml("Shadow.xml",
                    new XElement("diagsmart", Scope("SG0"), new XElement("Any", Scope("SG1")))), out ranges));
                Assert.Equal(new[] { "SG0", "SG1" }, ranges.Segment);
                // Offsets are kept as the hex text in the file, one per scope.
                Assert.Equal(new[] { "0x80000000", "0x80000000" }, ranges.OffSet);
            }
        }

        [Fact]
        public void DemoFilesAreReadAndRenamed()
        {
            using (TempFolder folder = new TempFolder())
            {
                XElement Frame(string description) => new XElement("TableFreezeFrame", TextElements("Description=" + description + " Value=10 Unit=rpm"));
                XElement Dtc(string flag) => new XElement("TableDTC", TextElements("FLAG=" + flag + " DESCRIPTION=d FIXSERVICE=f Degree=1 Reason=r Result=res METHOD=m METHODAttentions=ma RelatedDataFlow=rd PicturePath=p RelatedDepartment=dep RelatedCase=c"));
                string screen = folder.Xml("Screen.xml", new XElement("DTC", Element("Version", "version=V1", Frame("Speed"), Frame("Load"))));
                // The DTC file has two versions; the screen file carries only V1.
                string dtcs = folder.Xml("DTC.xml", new XElement("DTC", Element("Version", "version=V0", Dtc("P0000")), Element("Version", "version=V1", Dtc("P0100"), Dtc("P0200"))));
                XML_EngineDTCDemo dtcDemo;
                Assert.Equal(0, Parse_XML_EngineDTCDemo.parse_XML_EngineDTCDemo(screen, dtcs, out dtcDemo));
                // Only the codes under V1 come back, the version the screen file also carries, and
                // P0000 under V0 is left out.
                Assert.Equal(new[] { "P0100", "P0200" }, dtcDemo.DtcItems.Select(d => d.Flag));
                // The new frame sets only Description; the write places it at index 1, so the
                // first frame keeps "Speed".
                dtcDemo.FreezeFrame[1] = new FREEZEFRAME { Description = "Engine load" };
                Assert.Equal(0, Parse_XML_EngineDTCDemo.set_XML_EngineDTCDemo(screen, dtcs, dtcDemo));
                Parse_XML_EngineDTCDemo.parse_XML_EngineDTCDemo(screen, dtcs, out dtcDemo);
                Assert.Equal(new[] { "Speed", "Engine load" }, dtcDemo.FreezeFrame.Select(f => f.Description));
                DiagSettingFile.WriteKeepsEncryption(folder, screen, () => Parse_XML_EngineDTCDemo.set_XML_EngineDTCDemo(screen, dtcs, dtcDemo));

                // Each row has two Value children, and both are read into one list.
                XElement Row(string name) => Element("Table_Local_DataFlow_ECUTemplate", "NAME=" + name + " UNIT=rpm", TextElements("Value=800 Value=900"));
                string dataFlow = folder.Xml("DataFlow.xml", new XElement("diagsmart", new XElement("Version", Row("Speed"), Row("Idle"))));
                XML_EngineDataFlowDemo flowDemo;
                Assert.Equal(0, Parse_XML_EngineDataFlowDemo.parse_XML_EngineDataFlowDemo(dataFlow, out flowDemo));
                Assert.Equal(new[] { "800", "900" }, flowDemo.DataFlow[1].Value);
                // A new DATAFLOW with only NAME set replaces the second row, and after the write
                // the row is renamed in place by its position.
                flowDemo.DataFlow[1] = new DATAFLOW { NAME = "Idle speed" };
                Assert.Equal(0, Parse_XML_EngineDataFlowDemo.set_XML_EngineDataFlowDemo(dataFlow, flowDemo));
                Parse_XML_EngineDataFlowDemo.parse_XML_EngineDataFlowDemo(dataFlow, out flowDemo);
                Assert.Equal(new[] { "Speed", "Idle speed" }, flowDemo.DataFlow.Select(d => d.NAME));
                DiagSettingFile.WriteKeepsEncryption(folder, dataFlow, () => Parse_XML_EngineDataFlowDemo.set_XML_EngineDataFlowDemo(dataFlow, flowDemo));

                // Each Item under the version element holds a name and a value as child elements.
                string info = folder.Xml("Info.xml", new XElement("ECUInfo", new XElement("version", new XElement("Item", TextElements("NAME=VIN Value=LXX")), new XElement("Item", TextElements("NAME=SW Value=1.0")))));
                XML_EngineInfoDemo infoDemo;
                Assert.Equal(0, Parse_XML_EngineInfoDemo.parse_XML_EngineInfoDemo(info, out infoDemo));
                Assert.Equal(new[] { "LXX", "1.0" }, infoDemo.DemoInfo.Select(i => i.value));
                // Only the second item's name is replaced, and the first still reads VIN after the
                // rewrite.
                infoDemo.DemoInfo[1] = new INFO { name = "Software" };
                Assert.Equal(0, Parse_XML_EngineInfoDemo.set_XML_EngineInfoDemo(info, infoDemo));
                Parse_XML_EngineInfoDemo.parse_XML_EngineInfoDemo(info, out infoDemo);
                Assert.Equal(new[] { "VIN", "Software" }, infoDemo.DemoInfo.Select(i => i.name));
                DiagSettingFile.WriteKeepsEncryption(folder, info, () => Parse_XML_EngineInfoDemo.set_XML_EngineInfoDemo(info, infoDemo));
            }
        }

        [Fact]
        public void DtcFormWithoutTheOptionalColumnsIsWrittenBack()
        {
            using (TempFolder folder = new TempFolder())
            {
                // The three named columns are left out of the section, which is the shape the test
                // name calls the form without the optional columns.
                string path = folder.Xml("DTCForm.xml", FormTextFileTests.SectionFile("UDS_KWPForm", "DataTableColumn5", "DataTableColumn6", "DataTableColumn7"));
                XML_UDS_KWP_DTCForm form;
                Assert.Equal(0, Parse_XML_UDS_KWP_DTCForm.parse_XML_UDS_KWP_DTCForm(path, out form));
                // An absent column is read as an empty string rather than null.
                Assert.Equal("", form.DataTableColumn5);
                form.DataTableColumn1 = "Code";
                // Writing succeeds although the file has no elements for the absent columns, and
                // the edited first column reads back.
                Assert.Equal(0, Parse_XML_UDS_KWP_DTCForm.set_XML_UDS_KWP_DTCForm(path, form));
                Parse_XML_UDS_KWP_DTCForm.parse_XML_UDS_KWP_DTCForm(path, out form);
                Assert.Equal("Code", form.DataTableColumn1);
            }
        }
    }
}
