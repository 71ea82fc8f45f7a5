/*
 * Writes fixture XML for link-layer parameters, ECU wake-up messages, form text files, flash and
 * shadow-flash settings, fast-get-data lists, installation and publish lists, and introduction
 * guides, then checks the parsed fields. Where a setter exists, a test edits the parsed structure,
 * writes it, reparses it, and repeats the write under DiagSettingFile.WriteKeepsEncryption. Many
 * tests also feed a file with the wrong root and assert the returned error status or an exception.
 * Two tests go through DiagSettingFile.Write, which writes DiagSetting.xml and an RSA key that the
 * encrypted file operations use.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;
using DiagnosisFile_XML.DiagHome;
using DiagnosisFile_XML.EMAS_ProfSetting;
using DiagnosisFile_XML.EMAS_SecrecyFlash;
using IntellegentDiagnosis;
using DiagnosisFile_XML.XML_BoundaryWord;
using DiagnosisFile_XML.XML_DataView;
using DiagnosisFile_XML.XML_DCMInfo;
using DiagnosisFile_XML.XML_ECUActive;
using DiagnosisFile_XML.XML_FastGetData;
using DiagnosisFile_XML.XML_Installation;
using DiagnosisFile_XML.XML_Link_14230_2;
using DiagnosisFile_XML.XML_Link_15765_2;
using DiagnosisFile_XML.XML_Link_CCP;
using DiagnosisFile_XML.XML_Link_XCP;
using DiagnosisFile_XML.XML_ModifyFun;
using DiagnosisFile_XML.XML_POPUP;
using DiagnosisFile_XML.XML_Protocol.Link.XML_Link_J1939;
using DiagnosisFile_XML.XML_Protocol.Link.XML_Link_XCP;
using DiagnosisFile_XML.XML_ShadowFlash;
using DiagnosisFile_XML.XML_ShadowLocalExConfig;
using DiagnosisFile_XML.XML_ShadowReserveVariable;
using DiagnosisFile_XML.XML_ShadowUpload;
using DiagnosisFile_XML.XML_SWTP;
using DiagnosisFile_XML.XML_UD_CommuConfig;
using DiagnosisFile_XML.XML_UD_Main;
using DiagnosisFile_XML.Xml_Publish;
using UILViewSupport.UILIntroductions;
using Xunit;
using static Diagnosis.Tests.XmlInput;

namespace Diagnosis.Tests
{
    /// <summary>
    /// Part 004's readers and writers of link parameters, form texts and the small configuration files.
    /// </summary>
    public class SmallFileTests
    {
        [Fact]
        public void LinkLayerParametersAreReadAndWritten()
        {
            using (TempFolder folder = new TempFolder())
            {
                // K-line fixture: addressing mode, length-byte flag, source and target addresses,
                // and the P3/P4 timers.
                string kLine = folder.Xml("K.xml", new XElement("ISO14230DataLinkOnK", TextElements("frt=FunctionalAddressing HaslenthByte=true IsFastInit=false Src=F1 Tgt=10 waitMilliSeconds=50 TimerParameterP3=55 TimerParameterP4=5")));
                ISO14230DataXMLParaStruct k;
                Assert.Equal(0, new XML_Link_ISO14230_2().GetISO14230DataLinkXMLParas(kLine, out k));
                // FunctionalAddressing is read as formatRemark 0xC0, addresses stay as strings,
                // and the timers become doubles (55.0, 5.0).
                Assert.Equal(new object[] { 0xC0, "F1", "10", true, 55.0, 5.0 }, new object[] { k.formatRemark, k.sourceAddr, k.targetAddr, k.HasLenByte, k.P3, k.P4 });
                // The setter takes integers and stores only the low byte as lowercase hex: 0x1F2
                // becomes "f2" and 0x33 becomes "33".
                Assert.Equal(0, XML_Link_ISO14230_2.SetISO14230DataLinkXMLParas(kLine, 0x1F2, 0x33, false));
                new XML_Link_ISO14230_2().GetISO14230DataLinkXMLParas(kLine, out k);
                Assert.Equal(new object[] { "f2", "33", false }, new object[] { k.sourceAddr, k.targetAddr, k.HasLenByte });
                // A file whose root is not ISO14230DataLinkOnK makes the setter return -1.
                Assert.Equal(-1, XML_Link_ISO14230_2.SetISO14230DataLinkXMLParas(folder.File("bad.xml", "<Other/>"), 1, 2, true));

                string can = folder.Xml("CAN.xml", new XElement("ISO15765_2", TextElements("ID=7E0 blockSize=8 recID=7E8 STmin=20 waitMilliSeconds=100 MFCnt=4")));
                ISO15765DataXMLParaStruct c;
                Assert.Equal(0, new XML_Link_15765_2().GetISO15765DataLinkXML(can, out c));
                // The IDs are read as hex (7E0 becomes 0x7E0), while blockSize, STmin and MFCnt
                // become bytes equal to their written digits. CFReceiveEnable has no element and
                // defaults to "false".
                Assert.Equal(new object[] { 0x7E0, 0x7E8, (byte)8, (byte)20, "false", (byte)4 }, new object[] { c.id, c.recID, c.blockSize, c.stMin, c.CFReceiveEnable, c.MFCnt });
                // IDs wider than 16 bits are written and read back unchanged.
                Assert.Equal(0, XML_Link_15765_2.SetISO15765DataLinkXML(can, 0x18DA10F1, 0x18DAF110));
                new XML_Link_15765_2().GetISO15765DataLinkXML(can, out c);
                Assert.Equal(new[] { 0x18DA10F1, 0x18DAF110 }, new[] { c.id, c.recID });

                CCPDataLinkXMLPara ccp;
                Assert.Equal(0, XML_Link_CCP.GetCCPDataLinkXMLParas(folder.Xml("CCP.xml", new XElement("CCP", TextElements("ID=100 recID=101 TimeOut=500"))), out ccp));
                // CCP keeps the IDs as strings and parses TimeOut as an int.
                Assert.Equal(new object[] { "100", "101", 500 }, new object[] { ccp.ID, ccp.RecID, ccp.TimeOut });
                XCPDataLinkXMLPara xcp;
                Assert.Equal(0, XML_Link_XCP.GetXCPDataLinkXMLParas(folder.Xml("XCP.xml", new XElement("XCP", TextElements("ID=200 recID=201 TimeOut=300"))), out xcp));
                // XCP keeps all three values as strings.
                Assert.Equal(new[] { "200", "201", "300" }, new[] { xcp.transmID, xcp.RECId, xcp.TIMEOUT });
                J1939DataLinkXMLPara j1939;
                Assert.Equal(0, XML_Link_J1939.GetJ1939DataLinkXMLParas(folder.Xml("J1939.xml", new XElement("SAE_J1939", TextElements("ECUID=00 SA=F9 PS=FF DTPSofBAM=32 TimeOut=1000 transProtocalPrio=7 perCTSMaxPackage=16"))), out j1939));
                // SA and DTPSofBAM are read as hex (F9 becomes 0xF9, "32" becomes 0x32), while
                // transProtocalPrio and perCTSMaxPackage keep their written digits (7 and 16).
                Assert.Equal(new byte[] { 0xF9, 0x32, 7, 16 }, new[] { j1939.SA, j1939.DTPSofBAM, j1939.transProtocalPrio, j1939.perCTSMaxPackage });
            }
        }

        [Fact]
        public void EcuWakeUpMessagesAreRead()
        {
            using (TempFolder folder = new TempFolder())
            {
                ECUActiveMessages active = new ECUActiveMessages();
                // ECUAddr 7DF becomes the 4-byte CANID 00 00 07 DF with the most significant byte
                // first.
                Assert.Equal(0, new ParseECUActive().ParseXMLECUActive(folder.Xml("Active.xml", Element("ECUActive", "ECUAddr=7DF ActiveMessage=0210 ResPonseAddr=7E8 PositiveResponseMessage=501")), ref active));
                Assert.Equal(new byte[] { 0, 0, 0x07, 0xDF }, active.ActiveMessage.CANID);
                // The hex string "0210" becomes data bytes 02 10, zero-padded to 8 bytes.
                Assert.Equal(new byte[] { 0x02, 0x10, 0, 0, 0, 0, 0, 0 }, active.ActiveMessage.Data);
                // The odd-length "501" comes out as 05 01 and is padded the same way.
                Assert.Equal(new byte[] { 0x05, 0x01, 0, 0, 0, 0, 0, 0 }, active.ResponseMessage.Data);
                // An ECUActive element with no attributes returns 4.
                Assert.Equal(4, new ParseECUActive().ParseXMLECUActive(folder.Xml("Bad.xml", new XElement("ECUActive")), ref active));
            }
        }

        [Fact]
        public void FormTextFilesAreReadAndWritten()
        {
            using (TempFolder folder = new TempFolder())
            {
                string home = folder.Xml("Home.xml", new XElement("Function", new XElement("SystemConfiguration", TextElements("DiaghomeConfigButton=Config DiagCenterButton=Center DiagWechat=Chat AdapterTypeRemindText=None"), Tips("a=One b=Two"))));
                XML_DiagHome diagHome;
                Assert.Equal(0, Parse_XML_DiagHome.parse_XML_ConfigForm(home, out diagHome));
                Assert.Equal(new[] { "Center", "Two" }, new[] { diagHome.DiagCenterButton, diagHome.Tips["b"] });
                // Stores the adapter name as the text of AdapterTypeRemindText; the raw XDocument
                // load checks the file itself, not a parsed copy.
                Assert.Equal(0, Parse_XML_DiagHome.Write_XML_ConfigForm_SelectedAdapter(home, "A2"));
                Assert.Equal("A2", XDocument.Load(home).Root.Element("SystemConfiguration").Element("AdapterTypeRemindText").Value);
                // Write creates the key and DiagSetting.xml, and WriteEncrypted saves an encrypted
                // copy of the home form. DiagSetting.xml is then loaded by relative path, so it
                // lives in the working directory rather than the temp folder.
                string encrypted = DiagSettingFile.WriteEncrypted(folder, DiagSettingFile.Write(folder), "HomeE.xml", XDocument.Load(home));
                XDocument setting = XDocument.Load("DiagSetting.xml");
                // With the Public element replaced by text that is not a key, writing to the
                // encrypted file fails with -1 but reading it still returns 0.
                setting.Root.Element("Functions").Element("Public").Value = "not a key";
                setting.Save("DiagSetting.xml");
                Assert.Equal(-1, Parse_XML_DiagHome.Write_XML_ConfigForm_SelectedAdapter(encrypted, "A3"));
                Assert.Equal(0, Parse_XML_DiagHome.parse_XML_ConfigForm(encrypted, out diagHome));
                // Removes DiagSetting.xml by hand, since TempFolder disposal does not cover the
                // working directory.
                File.Delete("DiagSetting.xml");

                // Each title element's text equals its own name, so the assertions show which
                // element feeds which field; for example, PhomenMode feeds PhonomenModeTitleName.
                string menu = folder.Xml("Menu.xml", new XElement("Function", new XElement("Menu", TextElements("Summary WizardMode LearningMode PhomenMode ECUItemNumText ECUDiagPositionText EngNumText QueryButton"), Tips("a=One b=Two"))));
                StructIntelDiagMenu titles;
                Assert.Equal(0, XMLParseIntelDiagMenu.getTitleName(menu, out titles));
                Assert.Equal(new[] { "PhomenMode", "QueryButton" }, new[] { titles.PhonomenModeTitleName, titles.QueryButton });
                titles.SummaryTitleName = "Overview";
                titles.Tips["a"] = "First";
                // setTitleName writes both titles and tips; tip b, left untouched, keeps "Two"
                // after the reparse.
                Assert.Equal(0, XMLParseIntelDiagMenu.setTitleName(menu, titles));
                XMLParseIntelDiagMenu.getTitleName(menu, out titles);
                Assert.Equal(new[] { "Overview", "First", "Two" }, new[] { titles.SummaryTitleName, titles.Tips["a"], titles.Tips["b"] });
                DiagSettingFile.WriteKeepsEncryption(folder, menu, () => XMLParseIntelDiagMenu.setTitleName(menu, titles));

                string boundary = folder.Xml("Boundary.xml", new XElement("Function", new XElement("BoundaryForm", Tips("a=One b=Two"))));
                XML_BoundaryWord words;
                Assert.Equal(0, Parse_XML_BoundaryWord.parse_XML_BoundaryWord(boundary, out words));
                words.Tips["b"] = "Second";
                Assert.Equal(0, Parse_XML_BoundaryWord.set_XML_UDS_KWP_DTCForm(boundary, words));
                Parse_XML_BoundaryWord.parse_XML_BoundaryWord(boundary, out words);
                Assert.Equal(new[] { "One", "Second" }, new[] { words.Tips["a"], words.Tips["b"] });
                // Writing a Tips dictionary that lacks key b returns -1.
                Assert.Equal(-1, Parse_XML_BoundaryWord.set_XML_UDS_KWP_DTCForm(boundary, new XML_BoundaryWord { Tips = new Dictionary<string, string> { { "a", "One" } } }));
                DiagSettingFile.WriteKeepsEncryption(folder, boundary, () => Parse_XML_BoundaryWord.set_XML_UDS_KWP_DTCForm(boundary, words));

                string dataView = folder.Xml("DataView.xml", new XElement("DataViewForm", Tips("a=One b=Two")));
                struct_XML_DataView view;
                Assert.Equal(0, parse_XML_DataView.parse_XML_DataViewStruct(dataView, out view));
                view.DataViewTips["a"] = "First";
                Assert.Equal(0, parse_XML_DataView.set_XML_DataViewStruct(dataView, view));
                parse_XML_DataView.parse_XML_DataViewStruct(dataView, out view);
                Assert.Equal(new[] { "First", "Two" }, new[] { view.DataViewTips["a"], view.DataViewTips["b"] });
                DiagSettingFile.WriteKeepsEncryption(folder, dataView, () => parse_XML_DataView.set_XML_DataViewStruct(dataView, view));

                // Popup tips are Tips elements keyed by attribute, placed directly under the root.
                string popup = folder.Xml("Popup.xml", new XElement("POPUPForm", Element("Tips", "key=a", "One"), Element("Tips", "key=b", "Two")));
                struct_XML_Popup tips;
                Assert.Equal(0, parse_XML_Popup.parse_XML_PopupStruct(popup, out tips));
                tips.Tips["b"] = "Second";
                Assert.Equal(0, parse_XML_Popup.set_XML_PopupStruct(popup, tips));
                parse_XML_Popup.parse_XML_PopupStruct(popup, out tips);
                Assert.Equal(new[] { "One", "Second" }, new[] { tips.Tips["a"], tips.Tips["b"] });
                DiagSettingFile.WriteKeepsEncryption(folder, popup, () => parse_XML_Popup.set_XML_PopupStruct(popup, tips));

                XML_UD_Config config;
                Assert.Equal(0, Parse_XML_UD_Config.parse_XML_Form(folder.Xml("Config.xml", new XElement("Function", new XElement("Configuration",
                    TextElements("BaudrateChooseText AdapterTypeChooseText CanchannelChooseText OKbutton Cancelbutton"),
                    new XElement("baudrates", TextElements("b=250000 b=500000")), new XElement("channels", TextElements("c=CAN1 c=CAN2")),
                    new XElement("hardwares", new XElement("hardware", TextElements("name=A1 logo=a1.png")), new XElement("hardware", TextElements("name=A2 logo=a2.png"))), Tips("a=One")))), out config));
                // Hardwares[1][1] is the second hardware's logo: each entry holds name then logo,
                // so index 1 of A2 is "a2.png".
                Assert.Equal(new[] { "500000", "CAN2", "a2.png", "One" }, new[] { config.Baudrates[1], config.Channels[1], config.Hardwares[1][1], config.Tips["a"] });

                XML_UD_Main main;
                string mainForm = folder.Xml("Main.xml", new XElement("Function", new XElement("MainForm",
                    TextElements("AlertCaptionText Name Version IconPath ToolText CommuSetText HelpText HelpDocText ConnectText DisConnectText OverViewText DiagDataText DTCText ClearDTCText FreezeFrameText OBDTestText InforText ChooseText SingleReadText CycleReadText ECUAddressText ParaNameText ParaValueText UnitText DTCNumText DTCDescriptionText DTCDegreeText DTCStatusText ClearResultText ClearSuccessText ClearFailText CommentNameText MinValueText MaxValueText ResultText TestNameText TestResultText ReadinessStateText GroupDescriptionText SPNDescriptionText FMIDescriptionText OCText TestValueText ComponentIDText"),
                    new XElement("Protocols", TextElements("p=UDS p=KWP")), Tips("a=One"))));
                Assert.Equal(0, Parse_XML_UD_Main.parse_XML_Form(mainForm, out main));
                Assert.Equal(new[] { "ComponentIDText", "KWP", "One" }, new[] { main.ComponentIDText, main.Protocols[1], main.Tips["a"] });
                // A MainForm element with no text elements returns -1.
                Assert.Equal(-1, Parse_XML_UD_Main.parse_XML_Form(folder.Xml("BadMain.xml", new XElement("Function", new XElement("MainForm"))), out main));
            }
        }

        [Fact]
        public void FlashProfileSettingsAreRead()
        {
            using (TempFolder folder = new TempFolder())
            {
                // The first ProfSelection has a driver file and two layouts; the second has
                // neither.
                string path = folder.Xml("Flash.xml", new XElement("FlashSetting",
                    Element("ProfSelections", "HasFileVersion=true FileVersionConvertMethod=ASCII Address=1000 Length=10 AddressSegmentSelection=1 AlignmentEnable=true AlignmentLength=8 readby=22 FLAG=F195 ConvertMethod=ASCII ENDIAN4FLAG=BIG",
                        Element("ProfSelection", "ECUVersion=E1 FileVersion=F1", TextElements("ExtensionName=.hex DriverFilePath=drv.hex FlashDoneSection=Done"), Element("Layout", "option=A", "a.lay"), Element("Layout", "option=B", "b.lay")),
                        Element("ProfSelection", "ECUVersion=E2 FileVersion=F2", TextElements("ExtensionName=.s19 FlashDoneSection=Done")))));
                Struct_EMAS_ProfSetting setting;
                Assert.Equal(0, Parse_EMAS_ProfSetting.parse_XML_UDS_KWP_FlashForm(path, out setting));
                Assert.Equal(new[] { "8", "F195" }, new[] { setting.AlignmentLength, setting.FLAG });
                Assert.Equal(new[] { "E1", "E2" }, setting.ProfSelections.Select(p => p.ECUVersion));
                // The missing DriverFilePath reads as an empty string. Each layout keeps its text
                // as value and its option attribute as option.
                Assert.Equal(new[] { "drv.hex", "", "b.lay", "B" }, new[] { setting.ProfSelections[0].DriverFilePath, setting.ProfSelections[1].DriverFilePath, setting.ProfSelections[0].Layout[1].value, setting.ProfSelections[0].Layout[1].option });
                // A file whose root is not FlashSetting returns -1.
                Assert.Equal(-1, Parse_EMAS_ProfSetting.parse_XML_UDS_KWP_FlashForm(folder.File("bad.xml", "<Other/>"), out setting));
            }
        }

        [Fact]
        public void SecureFlashVariablesAreRead()
        {
            using (TempFolder folder = new TempFolder())
            {
                XElement Table(string name) => new XElement("Table", TextElements("name=" + name + " address=1000 datalength=4 Sign=0 WriteToData=1 Value=00 CheckSumNeedSeq=1"));
                List<struct_XML_VariablesInfo> versions;
                // The parser reports no status and returns only through the out list, one entry
                // per Version element.
                parse_XML_VariablesInfo.parse_XML_VariablesInfoStruct(folder.Xml("Vars.xml", new XElement("VariableInform",
                    Element("Version", "version=V1 VariableComposeMethod=Concat", Table("VIN"), Table("Key")), Element("Version", "version=V2 VariableComposeMethod=None"))), out versions);
                Assert.Equal(new[] { "V1", "V2" }, versions.Select(v => v.version));
                Assert.Equal(new[] { "VIN", "Key" }, versions[0].VaraInfor.Select(v => v.name));
                // Version V2 has no tables, so its VaraInfor is an empty list.
                Assert.Empty(versions[1].VaraInfor);
            }
        }

        [Fact]
        public void DcmSegmentsAreRead()
        {
            using (TempFolder folder = new TempFolder())
            {
                struct_XML_DCMInfo dcm;
                // The file has two Version elements, but the result holds the fields of D1 with
                // its two segments.
                new parse_XML_DCMInfo(folder.Xml("DCM.xml", new XElement("diagsmart",
                    Element("Version", "version=D1", new XElement("Segments", Element("TableSegment", "Name=Cal StartAddress=8000 Length=100 InnerValue=FF"), Element("TableSegment", "Name=Code StartAddress=9000 Length=200 InnerValue=00"))),
                    Element("Version", "version=D2"))), out dcm);
                Assert.Equal("D1", dcm.version);
                Assert.Equal(new[] { "Cal", "Code" }, dcm.DCMInfor.Select(d => d.Name));
                // Length is kept as the string written in the XML, not parsed.
                Assert.Equal("200", dcm.DCMInfor[1].Length);
            }
        }

        [Fact]
        public void ShadowFlashFilesAreRead()
        {
            using (TempFolder folder = new TempFolder())
            {
                struct_ShadowFlash flash;
                new parse_ShadowFlash(folder.Xml("Shadow.xml", new XElement("ShadowFlash", Element("FlashSettingPath", "optionselection=2", "flash.xml"), new XElement("FilePath", "a.hex"),
                    new XElement("SourceVersions", TextElements("SourceVersion=S1 SourceVersion=S2")))), out flash);
                // optionselection comes from the attribute of FlashSettingPath, and the path from
                // its text.
                Assert.Equal(new[] { "flash.xml", "2", "a.hex" }, new[] { flash.FlashSettingPath, flash.optionselection, flash.FilePath });
                Assert.Equal(new[] { "S1", "S2" }, flash.SourceVersions);
                new parse_ShadowFlash(folder.Xml("NoSource.xml", new XElement("ShadowFlash", Element("FlashSettingPath", "optionselection=2", "flash.xml"), new XElement("FilePath", "a.hex"))), out flash);
                // Without a SourceVersions element the list is empty rather than null;
                // Assert.Empty would throw on null.
                Assert.Empty(flash.SourceVersions);

                struct_ShadowReadFileVersion read;
                new parse_ShadowReadFileVersion(folder.Xml("Read.xml", new XElement("diagsmart",
                    Element("AddressScope", "Segment=1 StartAddress=100 EndAddress=1FF Format=ASCII KeyString=SW Length=10"), Element("AddressScope", "Segment=2 StartAddress=200 EndAddress=2FF Format=HEX KeyString=HW Length=4"))), out read);
                Assert.Equal(new[] { "SW", "HW" }, read.AddressScopes.Select(a => a.KeyString));

                XElement Info(string name, string varName, params XElement[] more) => new XElement(name, TextElements("FLAG=1 VarName=" + varName + " Address=100 Length=2 Value=00"), more);
                struct_XML_ShadowLocalExConfig local;
                // Sinfo rows go to TableSinfo and Dinfo rows to TableDinfo.
                new parse_XML_ShadowLocalExConfig(folder.Xml("Local.xml", new XElement("DocumentElement",
                    Element("Version", "Sversion=S1 Dversion=D1 WriteType=Copy VariableComposeMethod=None SversionAddOff=0 DversionAddOff=0 DFileFastModfy=false",
                        Info("Sinfo", "A", TextElements("AfterTime=5")), Info("Sinfo", "B"), Info("Dinfo", "C")))), out local);
                DiagnosisFile_XML.XML_ShadowLocalExConfig.struct_xmlvari_version localVersion = Assert.Single(local.Versions);
                // Row B has no AfterTime element and reads as "0".
                Assert.Equal(new[] { "5", "0" }, localVersion.TableSinfo.Select(s => s.AfterTime));
                Assert.Equal("C", Assert.Single(localVersion.TableDinfo).VarName);

                XElement Row(string name, string variable) => new XElement(name, TextElements("FLAG=1 VariableName=" + variable + " ID=F190 Length=17 SESSION=03 MODE=22 SECURITYACCESSDATARECORD=00 Delay=10"));
                struct_XML_ShadowReserveVariable reserve;
                new parse_XML_ShadowReserveVariable(folder.Xml("Reserve.xml", new XElement("Reserve",
                    Element("Version", "version=V1 readby=22 FLAG=F190 ConvertMethod=ASCII ENDIAN4FLAG=BIG", Row("TableRead", "VIN"), Row("TableRead", "Odo"), Row("TableWrite", "VIN")))), out reserve);
                // Within a version, rows are split into read and write lists by element name: two
                // TableRead rows and one TableWrite row.
                Assert.Equal(new[] { "VIN", "Odo" }, reserve.ShadowReserveVariableData[0].TableRead.Select(r => r.VariableName));
                Assert.Single(reserve.ShadowReserveVariableData[0].TableWrite);

                struct_XML_ShadowUpload upload;
                new parse_XML_ShadowUpload(folder.Xml("Upload.xml", new XElement("diagsmart",
                    Element("Version", "version=V1 readby=22 FLAG=F190 ConvertMethod=ASCII ENDIAN4FLAG=BIG",
                        Element("TableSegment", "Segment=1 StartAddress=100 EndAddress=1FF StartAddressFile=0 EndAddressFile=FF"), Element("TableSegment", "Segment=2 StartAddress=200 EndAddress=2FF StartAddressFile=100 EndAddressFile=1FF")))), out upload);
                // Segments keep document order, and their file start addresses stay as strings.
                Assert.Equal(new[] { "0", "100" }, upload.ShadowUploadData[0].data.Select(d => d.StartAddressFile));
            }
        }

        [Fact]
        public void FastGetDataListIsWrittenEncryptedWithTheGivenKeysAndReadBack()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Write returns the RSA key whose public half is passed to the writer below.
                RSACryptoServiceProvider rsa = DiagSettingFile.Write(folder);
                struct_FastGetData data = new struct_FastGetData();
                data.DataFileVersionList.Add(new struct_Version { Version = "V1", OrderNumberList = { "1", "2" }, DataFileList = { "a.bin", "b.bin" } });
                data.DataFileVersionList.Add(new struct_Version { Version = "V2", OrderNumberList = { "3" }, DataFileList = { "c.bin" } });
                string path = Path.Combine(folder.Path, "FastGetData.xml");
                // The writer is built from the public key XML, an empty second argument and
                // DiagSettingFile.KeyName, and it encrypts what it saves. The plain file name
                // "a.bin" therefore never appears in the file text.
                Assert.Equal(0, new parse_FastGetData(rsa.ToXmlString(false), "", DiagSettingFile.KeyName).SetConfigSelected(path, data));
                Assert.DoesNotContain("a.bin", File.ReadAllText(path));

                struct_FastGetData read;
                // The path-based constructor reads the encrypted file back, keeping version order
                // and each version's order numbers and file list.
                new parse_FastGetData(path, out read);
                Assert.Equal(new[] { "V1", "V2" }, read.DataFileVersionList.Select(v => v.Version));
                Assert.Equal(new[] { "a.bin", "b.bin" }, read.DataFileVersionList[0].DataFileList);
                Assert.Equal(new[] { "3" }, read.DataFileVersionList[1].OrderNumberList);
                // SetConfigSelected on the reading instance returns 4, and the file still holds
                // EncryptedData afterwards.
                Assert.Equal(4, new parse_FastGetData(path, out read).SetConfigSelected(path, data));
                Assert.Contains("EncryptedData", File.ReadAllText(path));
            }
        }

        [Fact]
        public void RemainingSmallFilesAreReadAndInstallationIsModified()
        {
            using (TempFolder folder = new TempFolder())
            {
                struct_XML_ModifyFun modify;
                // targetbutton "Read;Write;" is split on semicolons and the trailing empty piece
                // is dropped, leaving Read and Write.
                parse_XML_ModifyFun.parse_XML_ModifyFunInfo(folder.Xml("Modify.xml", new XElement("diagsmart", Element("Version", "version=M1 targetbutton=Read;Write;"))), out modify);
                Assert.Equal(new[] { "M1", "Read", "Write" }, new[] { modify.version }.Concat(modify.targetbuttons));

                List<swtp> types = new List<swtp>();
                Assert.Equal(0, new parseswtp().Parseswtp(folder.Xml("swtp.xml", new XElement("diagsmart", Element("T", "EngineType=D1 SWType=A"), Element("T", "EngineType=D2 SWType=B"))), ref types));
                Assert.Equal(new[] { "D2", "B" }, new[] { types[1].Enginetype, types[1].Swtype });

                string installation = folder.Xml("Install.xml", Element("Diagsmart", "CopyRight=C Company=Old ProductName=Diag SoftwareTitle=Title ExecutablFile=old.exe"));
                InstallationConfig config = null;
                Assert.Equal(0, ParseInstallation.ParseInstallationMethod(installation, ref config));
                Assert.Equal(new[] { "C", "Title", "old.exe" }, new[] { config.Copyright, config.Softwaretitle, config.ExecutablFile });
                config.Company = "New";
                config.ExecutablFile = "new.exe";
                // Only Company and ExecutablFile change; the reparse shows ProductName "Diag" kept
                // from the original file.
                Assert.Equal(0, ParseInstallation.ModifyInstallation(installation, config));
                ParseInstallation.ParseInstallationMethod(installation, ref config);
                Assert.Equal(new[] { "New", "Diag", "new.exe" }, new[] { config.Company, config.ProductName, config.ExecutablFile });
                DiagSettingFile.WriteKeepsEncryption(folder, installation, () => ParseInstallation.ModifyInstallation(installation, config));
                // A file whose root is not Diagsmart returns 4.
                Assert.Equal(4, ParseInstallation.ParseInstallationMethod(folder.File("bad.xml", "<Other/>"), ref config));

                PublishDependent dependent = new PublishDependent();
                PhasePublish publish = new PhasePublish();
                // The second Dll has no File elements, so only the first one lists dependent
                // files.
                Assert.Equal(0, publish.PhaseDependentFiles(folder.Xml("Dependent.xml", new XElement("Diagsmart", Element("Dll", "path=a.dll", TextElements("File=x.xml File=y.xml")), Element("Dll", "path=b.dll"))), ref dependent));
                Assert.Equal(new[] { "a.dll", "b.dll" }, dependent.Dependents.Select(d => d.Dllpath));
                Assert.Equal(new[] { "x.xml", "y.xml" }, dependent.Dependents[0].Dependentfiles.Select(f => f.Repath));
                // The list starts with a stale entry; PhaseConfig replaces the contents rather
                // than appending, leaving only a.xml and b.xml.
                List<string> files = new List<string> { "stale" };
                Assert.Equal(0, publish.PhaseConfig(folder.Xml("Config.xml", new XElement("Diagsmart", TextElements("File=a.xml File=b.xml"))), ref files));
                Assert.Equal(new[] { "a.xml", "b.xml" }, files);
                // A file with the wrong root returns 4 through this method as well.
                Assert.Equal(4, publish.PhaseConfig(folder.File("bad2.xml", "<Other/>"), ref files));
            }
        }

        [Fact]
        public void GuidesAndInstructionsAreRead()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Instruction builds one guide: button text (key + " guide"), button image, a PDF
                // document and any image elements passed in.
                XElement Instruction(string key, params XElement[] images) => Element("Instruction", "key=" + key, Element("button", "src=" + key + ".png", key + " guide"), Element("Document", "type=pdf path=" + key + ".pdf"), images);
                // Connect has one image directly under it and one inside an images element; both
                // are gathered in order, 1.png then 2.png. Flash has none.
                string path = folder.Xml("Guide.xml", Element("Instructions", "name=Guides",
                    Instruction("Connect", Element("image", "path=1.png"), new XElement("images", Element("image", "path=2.png"))), Instruction("Flash")));
                UILIntroductions guides = new UILIntroductionSupport(path).getUILIntroductions();
                Assert.Equal("Guides", guides.UILIntroductionsName);
                Assert.Equal(new[] { "Connect", "Flash" }, guides.UILIntroductionList.Select(g => g.IntroductionKey));
                Assert.Equal(new[] { "Connect guide", "Connect.png", "Connect.pdf" }, new[] { guides.UILIntroductionList[0].ButtonName, guides.UILIntroductionList[0].ButtonSrc, guides.UILIntroductionList[0].DocumentPath });
                Assert.Equal(new[] { "1.png", "2.png" }, guides.UILIntroductionList[0].ImagesPaths);
                // An Instructions root with no name or children makes getUILIntroductions throw
                // rather than return a status.
                Assert.ThrowsAny<System.Exception>(() => new UILIntroductionSupport(folder.File("bad.xml", "<Instructions/>")).getUILIntroductions());
            }
        }
    }
}
