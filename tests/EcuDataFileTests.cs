/*
 * Each test builds a small XML configuration in a TempFolder with the XmlInput helpers and reads
 * it with one reader of part 004. It then checks the parsed fields, including the values that
 * attributes left out are expected to take. For most readers it edits a few texts, writes them
 * back and parses again, to check that only the edited fields changed. Encryption comes in through
 * DiagSettingFile: one test starts from an encrypted file, and the others call
 * WriteKeepsEncryption after a plain round trip. Several tests end by checking the code returned
 * for a wrong root or a missing file, and the IO-test reader is also run under a German culture.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;
using DiagnosisFile_XML;
using DiagnosisFile_XML.XML_DataCollection;
using DiagnosisFile_XML.XML_ECUCalibration;
using DiagnosisFile_XML.XML_EEPErase;
using DiagnosisFile_XML.XML_InforReserve;
using DiagnosisFile_XML.XML_IOTEST;
using DiagnosisFile_XML.XML_SelfLearning;
using DiagnosisFile_XML.XML_ServiceTest;
using DiagnosisFile_XML.XML_UPLoad;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support.DataFlow;
using Xunit;
using ZENLELIX.Model;
using static Diagnosis.Tests.XmlInput;

namespace Diagnosis.Tests
{
    /// <summary>
    /// Part 004's readers and writers of ECU data and test configurations.
    /// </summary>
    public class EcuDataFileTests
    {
        /// <summary>
        /// Shared attribute text for calibration-style parameters, reused by the calibration,
        /// EEP-erase and reserved-information tests. Callers edit it with Replace: they drop
        /// "ParameterType=VALUE " for the BIT parameter, turn "flagType=ID" into "flagType=ADDRESS"
        /// and "MemorySize=2" into "MemorySize=16". Those substrings must stay spelled exactly as
        /// here, or the replacements silently do nothing.
        /// </summary>
        const string CalParameter = "flagType=ID MemorySize=2 ConvertType=HEX ParameterType=VALUE defaultValue=0 factor=1 offset=0 value=0 unit=rpm length=2 dataType=UWORD MaserAndSlave=TRUE description image EOL=false upper=100 lower=0 axis coaxial";

        [Fact]
        public void EcuInformationIsReadFromAnEncryptedFileAndNamesAreWrittenBack()
        {
            using (TempFolder folder = new TempFolder())
            {
                // The key file must exist before WriteEncrypted runs, since the document is
                // encrypted with this pair's public half. Reading it back needs the same key file
                // in place.
                RSACryptoServiceProvider rsa = DiagSettingFile.Write(folder);
                // Both versions get the same two Para entries, so the checks on the second version
                // by index show that versions stay apart and in order. The second Para writes no
                // UNIT element.
                XElement Version(string v) => Element("Version", "version=" + v + " FLAG=F190 readby=22 ConvertMethod=ASCII ENDIAN4FLAG=BIG ENDIAN4INFO=BIG",
                    Element("Para", "readby=22", TextElements("NAME=VIN ConvertMethod=ASCII EndBit=135 FLAG=F190 StartBit=0 UNIT=-")),
                    Element("Para", "readby=22", TextElements("NAME=Software ConvertMethod=ASCII EndBit=63 FLAG=F195 StartBit=0")));
                string path = DiagSettingFile.WriteEncrypted(folder, rsa, "ECUInfo.xml", new XDocument(new XElement("ECUInfo", Version("V1"), Version("V2"))));

                Parse_Analyse_XML parser = new Parse_Analyse_XML();
                ZENLELIX_Parse_Infor infor = null;
                // The test treats 0 as success here and for every reader below. infor starts as
                // null and is filled through ref.
                Assert.Equal(0, parser.ParseInfor(path, ref infor));
                Assert.Equal(new[] { "V1", "V2" }, infor.Inforversions.Select(v => v.Version));
                ZENLELIX_Dis_Infor software = infor.Inforversions[1].Infors[1];
                // Software writes no UNIT, so its Unit is expected as an empty string, not null.
                // EndBit and FLAG come back as the text they were written with.
                Assert.Equal(new[] { "Software", "F195", "63", "" }, new[] { software.NAME, software.FLAG, software.Endbit, software.Unit });

                // Only NAME changes before setInfor. The next assertion needs EncryptedData still
                // in the file, so a file that was encrypted when read stays encrypted when
                // written.
                software.NAME = "Software number";
                Assert.Equal(0, parser.setInfor(path, infor));
                Assert.Contains("EncryptedData", System.IO.File.ReadAllText(path));
                Assert.Equal(0, parser.ParseInfor(path, ref infor));
                // Re-reading checks the file itself: the renamed entry shows the new text while
                // its sibling VIN keeps its own.
                Assert.Equal("Software number", infor.Inforversions[1].Infors[1].NAME);
                Assert.Equal("VIN", infor.Inforversions[1].Infors[0].NAME);
                // A document whose root is not ECUInfo is expected to give code 4 rather than an
                // exception.
                Assert.Equal(4, parser.ParseInfor(folder.File("bad.xml", "<Other/>"), ref infor));
            }
        }

        [Fact]
        public void DtcTableWithFreezeFramesIsReadAndTextsAreWrittenBack()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Each DTC row holds all its text fields as child elements, and only FLAG differs
                // between the two rows. This lets the round trip below show that editing the
                // second row leaves the first row's DESCRIPTION "Sensor" as it was.
                XElement Dtc(string flag) => Element("TableDTC", "", TextElements("FLAG=" + flag + " Degree=1 DESCRIPTION=Sensor FIXSERVICE=Replace Reason=Open Result=Stall METHOD=Check METHODAttentions=Care RelatedDataFlow=Speed PicturePath=a.png RelatedDepartment=Engine RelatedCase=Case"));
                XElement frame = Element("TableFreezeFrame", "", TextElements("DataType=UWORD Unit=rpm Description=Speed StartBit=0 EndBit=15 Factor=1 Offset=0"));
                // new XElement(frame) is an explicit copy, so the version holds two freeze-frame
                // elements and FreezeFrames is expected to count 2.
                string path = folder.Xml("DTC.xml", new XElement("DTC",
                    Element("Version", "version=V1 FLAG=F190 readby=19 freezeReadby=1904 ENDIAN4FLAG=BIG ENDIAN4DTC=BIG flagType=ID ConvertMethod=HEX", frame, new XElement(frame), Dtc("P0100"), Dtc("P0200"))));

                Parse_Analyse_XML parser = new Parse_Analyse_XML();
                ZENLELIX_Parse_DTC dtc = null;
                Assert.Equal(0, parser.ParseDTC(path, ref dtc));
                ZENLELIX_Parse_DTCVersion version = Assert.Single(dtc.DTCVersions);
                // freezeReadby comes from the version's attribute and is kept as the text "1904".
                Assert.Equal("1904", version.FreezeReadby);
                Assert.Equal(2, version.FreezeFrames.Count);
                Assert.Equal(new[] { "P0100", "P0200" }, version.DTCS.Select(d => d.Flag));

                // The edits touch the second freeze frame and two fields of the second DTC, so the
                // checks after the reread can tell edited entries from untouched ones.
                version.FreezeFrames[1].Description = "Coolant";
                version.DTCS[1].Discription = "Pressure sensor";
                version.DTCS[1].RelatedCase = "Case 2";
                Assert.Equal(0, parser.setDTC(path, dtc));
                Assert.Equal(0, parser.ParseDTC(path, ref dtc));
                Assert.Equal("Coolant", dtc.DTCVersions[0].FreezeFrames[1].Description);
                Assert.Equal(new[] { "Pressure sensor", "Case 2" }, new[] { dtc.DTCVersions[0].DTCS[1].Discription, dtc.DTCVersions[0].DTCS[1].RelatedCase });
                Assert.Equal("Sensor", dtc.DTCVersions[0].DTCS[0].Discription);
                // The same file is now encrypted in place and written again through setDTC.
                // WriteKeepsEncryption asserts a 0 result and that EncryptedData is still present,
                // then deletes the key file.
                DiagSettingFile.WriteKeepsEncryption(folder, path, () => parser.setDTC(path, dtc));
            }
        }

        [Fact]
        public void IoTestIsReadIntoTheDataModel()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Items keep their fields as child elements. The group's flag attribute carries a
                // 0x prefix.
                XElement Item(string name) => Element("Item", "", TextElements("Name=" + name + " Value=01 Time=100 TransmitNumber=1 Length=1"));
                string path = folder.Xml("IO.xml", new XElement("diagsmart",
                    Element("Version", "ConvertMethod=HEX ENDIAN4FLAG=BIG ENDIAN4IOCONTROLL=BIG FLAG=F190 readby=22 version=V1",
                        Element("IOControlGROUP", "type=SWITCH readby=2F flag=0x0101 name=Fan factor=1 offset=0 startBit=0 endBit=7 description=Cooling image=fan.png flag4Read=0102 unit=- subFunc=03", Item("On"), Item("Off")))));

                ZENLELIX_Parse_IO io = null;
                Assert.Equal(0, new Parse_Analyse_XML().ParseIOTest(path, ref io));
                ZENLELIX_Parse_IOGroup group = Assert.Single(Assert.Single(io.IOVersions).IOGroups);
                // This reader keeps flag and flag4Read as written text, "0x0101" with its prefix,
                // while ParseIOTEST further down turns its flags into bytes.
                Assert.Equal(new[] { "Fan", "0x0101", "0102", "03" }, new[] { group.Name, group.Flag, group.Flag4Read, group.SubFunc });
                Assert.Equal(new[] { "On", "Off" }, group.Items.Select(i => i.Name));
            }
        }

        [Fact]
        public void DtcProtocolConfigurationIsRead()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Only an ISO14229 section is present. DTCCONFIG has child-element fields and one
                // State with two Description tips, and CLEARDTCCONFIG has no security-access
                // field.
                string path = folder.Xml("Config.xml", new XElement("StandardProtocolECUCONFIG",
                    new XElement("ISO14229",
                        new XElement("DTCCONFIG", TextElements("DTCSTATUSMASK=FF FLAGEND=3 FLAGSTART=1 LENGTH=4 MODE=02 SECURITYACCESSDATARECORD=00 SESSION=03"),
                            Element("State", "START=4 Length=1", Element("Description", "value=01", "Test failed"), Element("Description", "value=08", "Confirmed"))),
                        new XElement("CLEARDTCCONFIG", TextElements("SESSION=01 MODE=14 GROUPDTC=FFFFFF")))));

                ZENLELIX_Parse_ProConfig config = null;
                Assert.Equal(0, new Parse_Analyse_XML().ParseProConfig(path, ref config));
                // State's START and Length attributes come back as Statebegin "4" and Statelength
                // "1". The other values are the texts of DTCCONFIG's children.
                Assert.Equal(new[] { "FF", "02", "4", "1" }, new[] { config.DtcConfig.Dtcstatusmask, config.DtcConfig.Mode, config.DtcConfig.Statebegin, config.DtcConfig.Statelength });
                Assert.Equal(new[] { "Test failed", "Confirmed" }, config.DtcConfig.DTCTips.Select(t => t.Description));
                // The missing SECURITYACCESSDATARECORD under CLEARDTCCONFIG is expected to read as
                // an empty Securityaccess, not null.
                Assert.Equal(new[] { "14", "FFFFFF", "" }, new[] { config.CleardtcConfig.Mode, config.CleardtcConfig.Groupdtc, config.CleardtcConfig.Securityaccess });
            }
        }

        [Fact]
        public void LiveDataOfOneVersionIsReadThroughTheDataAccessLayerAndNamesAreWrittenBack()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Builds one live-data row with readby=22. The optional trailing elements let a
                // row add Level and GroupName, which only Speed does.
                XElement Row(string name, string end, params XElement[] more) => Element("Table_Local_DataFlow_ECUTemplate", "readby=22",
                    TextElements("FLAG=F40C StartBit=0 EndBit=" + end + " NAME=" + name + " UNIT=rpm DATATYPE=UWORD COMPU_METHOD=LINEAR COMPU_PARAMS=1 MAXVALUE=8000 MINVALUE=0 Description=Engine"), more);
                // V1 holds only Old and V2 holds Speed and Load, so reading one version must not
                // bring in the other's rows.
                string path = folder.Xml("DataFlow.xml", new XElement("diagsmart",
                    Element("Version", "version=V1", Row("Old", "7")),
                    Element("Version", "version=V2", Row("Speed", "15", TextElements("Level=2 GroupName=Engine")), Row("Load", "7"))));

                Parse_Analyse_XML parser = new Parse_Analyse_XML();
                List<DataFlow_Parameter> parameters = null;
                Assert.Equal(0, parser.ParseDataFlow(path, "V2", ref parameters));
                Assert.Equal(new[] { "Speed", "Load" }, parameters.Select(p => p.NAME));
                // ParameterMemorySize is not written in the row but follows from the bit span.
                // StartBit 0 to EndBit 15 is 16 bits, which gives "2", and 0 to 7 is 8 bits, which
                // gives "1".
                Assert.Equal(new[] { "2", "1" }, parameters.Select(p => p.ParameterMemorySize));
                // Load has no Level element, so its Level is expected as an empty string.
                Assert.Equal(new[] { "2", "" }, parameters.Select(p => p.Level));
                // Readby comes from the row's attribute. The row gives no SocketSign, which is
                // expected as "-".
                Assert.Equal(new[] { "22", "-" }, new[] { parameters[0].Readby, parameters[0].SocketSign });

                parameters[1].NAME = "Engine load";
                parameters[1].UNIT = "%";
                // setDataFlow writes only the named version. The later read of V1 still finds Old,
                // so a V2 write leaves V1 rows alone.
                Assert.Equal(0, parser.setDataFlow(path, "V2", parameters));
                Assert.Equal(0, parser.ParseDataFlow(path, "V2", ref parameters));
                Assert.Equal(new[] { "Engine load", "%" }, new[] { parameters[1].NAME, parameters[1].UNIT });
                Assert.Equal(0, parser.ParseDataFlow(path, "V1", ref parameters));
                Assert.Equal("Old", Assert.Single(parameters).NAME);
                // V1 is written back from the list just read for it, this time into the file after
                // it has been encrypted.
                DiagSettingFile.WriteKeepsEncryption(folder, path, () => parser.setDataFlow(path, "V1", parameters));
                // A path with no file behind it is expected to give code 4.
                Assert.Equal(4, parser.ParseDataFlow(System.IO.Path.Combine(folder.Path, "missing.xml"), "V1", ref parameters));

                // The second version element is named SWVersion, not Version. Asking for "B" still
                // returns its row, so elements of both names are matched by their version
                // attribute.
                string named = folder.Xml("Named.xml", new XElement("diagsmart", Element("Version", "version=A", Row("Old", "7")), Element("SWVersion", "version=B", Row("New", "7"))));
                Assert.Equal(0, parser.ParseDataFlow(named, "B", ref parameters));
                Assert.Equal("New", Assert.Single(parameters).NAME);
            }
        }

        [Fact]
        public void ServiceTestConfigurationIsReadAndTextsAreWrittenBack()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Each para carries COMPU_PARAMS with NUMERATOR and DENOMINATOR children named V0
                // to V2. The numerator's values are expected back in that order as Numrator.
                XElement Para(string name) => new XElement("para", TextElements("readby=22 key=K1 flag=F40C name=" + name + " COMPUTERMETHOD=LINEAR startBit=0 endBit=15 unit=rpm Description=Speed MINVALUE=0 MAXVALUE=8000 LIMITVALUE=700 ParameterMemorySize=2 dataType=UWORD"),
                    new XElement("COMPU_PARAMS", new XElement("root", new XElement("NUMERATOR", TextElements("V0=0 V1=1 V2=0")), new XElement("DENOMINATOR", TextElements("V0=0 V1=0 V2=1")))));
                // The group's attribute text names hint and message attributes with no values.
                // Role is not among them, and the check of an empty Role further down relies on
                // that.
                XElement Group(string name) => Element("Group", "name=" + name + " key=G SCRType=1 RoutineID=0201 InjComp InjChar Hint0 Hint1 Hint2 Hint3 Hint4 Hint5 NotActive TestEnd TestConditonNotMeet TestConditonMeet SpeedShow MeanSpeedShow TestConditonJudge StartIns1 StartIns2",
                    Element("ServiceTestTimeCali", "ENDIAN=LITTLE name=Time key=T ParameterType=VALUE flag=0100 MemorySize=2 ConvertType=HEX defaultValue=10 flagType=ID factor=1 offset=0 value=10 offset1=0 factor1=1 dataType1=UWORD value1=0 record=0 EOL=false unit=s length=2 dataType=UWORD description=Duration BlockSize=8 image"),
                    Element("ServiceTestItem", "name=Cylinder1 flag=01 flag4=01 flag6=01",
                        Element("Condition", "name=Speed key=C readby=22 LID=F40C flag=F40C startBit=0 endBit=15 unit=rpm factor=1 offset=0 dataType=UWORD MINVALUE=600 MAXVALUE=900 LIMITVALUE=800 ParameterMemorySize=2 Description=Idle"),
                        Element("output", "name=Result LIMITVALUE=5 Description=Deviation"),
                        Element("ConditionCheck", "Status=1 LIMITVALUE=1 Description=Warm"),
                        Para("Speed"), Para("Load"),
                        Element("RequestRoutineResult", "name=Result readby=31 RoutineID=0201 qSCR=03 sSCR=01")));
                // Both groups come from the same template and differ only in name, so each edit
                // below is made by index and checked against the untouched group.
                string path = folder.Xml("ServiceTest.xml", new XElement("diagsmart",
                    Element("Version", "version=V1 name=Injector readby=22 FLAG=F190 ConvertMethod=ASCII ENDIAN=BIG ENDIAN4FLAG=BIG ENDIAN4IOCONTROLL=BIG A2LPath=a.a2l EOLPath=e.eol", Group("Balance"), Group("Cutout"))));

                ParseServiceTest parser = new ParseServiceTest();
                ParseServiceTest result;
                List<ServiceTest_Condition> conditions = new List<ServiceTest_Condition>();
                List<ServiceTest_Result> results = new List<ServiceTest_Result>();
                List<ServiceTest_Parameters> paras = new List<ServiceTest_Parameters>();
                // conditions, results and paras go in as empty lists by ref next to the out
                // result. The test inspects only result and hands the same lists back to
                // setAnalyseConfig.
                Assert.Equal(0, parser.LoadAnalyseConfig(path, out result, ref conditions, ref results, ref paras));
                ServiceTest_Version version = Assert.Single(result.ServiceTestVersion);
                Assert.Equal(new[] { "Balance", "Cutout" }, version.ServiceTestGroup.Select(g => g.Name));
                Assert.Equal(new[] { "", "" }, version.ServiceTestGroup.Select(g => g.Role));
                // The time-calibration entry has its own ENDIAN=LITTLE and keeps it.
                Assert.Equal("LITTLE", version.ServiceTestGroup[0].ServiceTestTimeCali[0].ENDIAN);
                ServiceTest_Item item = version.ServiceTestGroup[1].ServiceTestItem[0];
                // The condition has no ENDIAN attribute, yet BIG is expected. Every endian
                // attribute on the version is BIG, so this test does not show which of them is
                // used.
                Assert.Equal("BIG", item.ServiceTestCondition[0].ENDIAN);
                Assert.Equal(new[] { "Speed", "Load" }, item.ServiceTestParameters.Select(p => p.Name));
                // NUMERATOR V0=0 V1=1 V2=0 is expected as the list "0", "1", "0".
                Assert.Equal(new[] { "0", "1", "0" }, item.ServiceTestParameters[1].Numrator);
                // The lower-case qSCR and sSCR attributes of RequestRoutineResult are read into
                // QSCR and SSCR.
                Assert.Equal(new[] { "03", "01" }, new[] { item.ServiceTestRoutResult[0].QSCR, item.ServiceTestRoutResult[0].SSCR });

                version.ServiceTestGroup[1].Name = "Cut-out";
                version.ServiceTestGroup[1].Hint3 = "Keep idling";
                item.ServiceTestCondition[0].Description = "At idle";
                item.ServiceTestParameters[1].Description = "Load";
                // Four texts were changed across the group, its hint, a condition and a para.
                // Writing and re-reading must keep all four, while the Balance group keeps its
                // name.
                Assert.Equal(0, parser.setAnalyseConfig(path, result, conditions, results, paras));
                Assert.Equal(0, parser.LoadAnalyseConfig(path, out result, ref conditions, ref results, ref paras));
                ServiceTest_Group cutout = result.ServiceTestVersion[0].ServiceTestGroup[1];
                Assert.Equal(new[] { "Cut-out", "Keep idling" }, new[] { cutout.Name, cutout.Hint3 });
                Assert.Equal(new[] { "At idle", "Load" }, new[] { cutout.ServiceTestItem[0].ServiceTestCondition[0].Description, cutout.ServiceTestItem[0].ServiceTestParameters[1].Description });
                Assert.Equal("Balance", result.ServiceTestVersion[0].ServiceTestGroup[0].Name);
                // The service-test file is then encrypted and written once more, and it must stay
                // encrypted.
                DiagSettingFile.WriteKeepsEncryption(folder, path, () => parser.setAnalyseConfig(path, result, conditions, results, paras));
            }
        }

        [Fact]
        public void CalibrationSchemesAreReadAndNamesAreWrittenBack()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Every group gets the same attributes, and its content becomes children. That is
                // how a group can sit inside a Parameters element to make a nested group.
                XElement Group(string name, params object[] content) => Element("Group", "type=LIST name=" + name + " description=Limits image default=0 key=K Remark=R", content);
                // The version has no RepeatWrite attribute. The Calibration element writes Role as
                // the comma list "1,2".
                string path = folder.Xml("Calibration.xml", new XElement("diagsmart",
                    Element("Version", "version=V1 CalibrationType=EEPROM UpLoadPath=up.bin Length=100 FLAG=F190 DataType=HEX ECUType=EMS flagType=ID ConvertMethod=ASCII ENDIAN=BIG ENDIAN4FLAG=BIG A2LPath=a.a2l EOLPath=e.eol DisplayStyle=Table AddOffsetLength=0 Sequence=1 AddressOffset=0",
                        Element("Calibration", "module=Engine Role=1,2",
                            Element("Function", "name=Idle description=Idle image",
                                Group("Speeds", Element("Parameters", "type=VALUE key=P",
                                    Element("Parameter", "name=Target flag=0100;0101 " + CalParameter, "750"),
                                    Element("Parameter", "name=Bit ParameterType=BIT Startbit=0 Endbit=3 flag=0102 " + CalParameter.Replace("ParameterType=VALUE ", ""), "1"),
                                    Group("Nested", Element("Parameters", "type=VALUE key=Q", Element("Parameter", "name=Max flag=0103 " + CalParameter, "900"))))))))));

                Calibrations reader = new Calibrations();
                Calibrations calibrations;
                List<Calibration_Parameter> parameters = new List<Calibration_Parameter>();
                Assert.Equal(0, reader.LoadAnalyseConfig(path, out calibrations, ref parameters));
                Calibration_Version version = Assert.Single(calibrations.CalibrationVersion);
                // Without RepeatWrite the version is expected to read "False", and Roles keeps the
                // comma list as one string.
                Assert.Equal(new[] { "False", "1,2" }, new[] { version.RepeatWrite, version.Calibrations[0].Roles });
                // The flat parameters list is filled in document order and takes in the parameters
                // of nested groups too: Target, Bit, then Max from Nested.
                Assert.Equal(new[] { "Target", "Bit", "Max" }, parameters.Select(p => p.Name));
                // flag "0100;0101" is split at the semicolon into Flag and Flag1. Parameter_Value
                // is the element's text "750", and MaserAndSlave=TRUE shows up as Slave "TRUE".
                Assert.Equal(new[] { "0100", "0101", "750", "TRUE" }, new[] { parameters[0].Flag, parameters[0].Flag1, parameters[0].Parameter_Value, parameters[0].Slave });
                // The BIT parameter's Startbit 0 and Endbit 3 come from its own attributes.
                Assert.Equal(new[] { "0", "3" }, new[] { parameters[1].Startbit, parameters[1].Endbit });
                Calibration_Group speeds = version.Calibrations[0].CalibrationFuctions[0].CalibrationGroup[0];
                // A Group written inside Parameters becomes a CalibrationGroup of the first
                // CalibrationParameters entry of the outer group.
                Assert.Equal("Nested", speeds.CalibrationParameters[0].CalibrationGroup[0].GroupName);

                version.Calibrations[0].CalibrationFuctions[0].Name = "Idle control";
                speeds.GroupName = "Idle speeds";
                speeds.CalibrationParameters[0].CalibrationGroup[0].GroupDescription = "Upper limit";
                // Names at three levels were changed: the function, the outer group and the nested
                // group's description. All three must survive the write and the reread.
                Assert.Equal(0, reader.setAnalyseConfig(path, calibrations));
                Assert.Equal(0, reader.LoadAnalyseConfig(path, out calibrations, ref parameters));
                Calibration_Fuction function = calibrations.CalibrationVersion[0].Calibrations[0].CalibrationFuctions[0];
                Assert.Equal(new[] { "Idle control", "Idle speeds", "Upper limit" }, new[] { function.Name, function.CalibrationGroup[0].GroupName, function.CalibrationGroup[0].CalibrationParameters[0].CalibrationGroup[0].GroupDescription });
                // The calibration file must keep its encryption when written again after being
                // encrypted in place.
                DiagSettingFile.WriteKeepsEncryption(folder, path, () => reader.setAnalyseConfig(path, calibrations));
            }
        }

        [Fact]
        public void IoTestConfigurationIsReadAndNamesAreWrittenBack()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Each item has a type attribute and its fields as child elements.
                XElement Item(string name) => Element("IOControlITEM", "type=SWITCH", TextElements("Name=" + name + " Value=01 Length=1 Time=100 TransmitNumber=1"));
                // A data-flow row inside the group, with numerator children a, b, c and
                // denominator children d, e, f. Its values are expected to land in Factor_b and
                // Factor_f further down.
                XElement dataFlow = Element("Table_Local_DataFlow_ECUTemplate", "condition=1 scalecondition=1 readby=22",
                    TextElements("NAME=Speed FLAG=F40C StartBit=0 EndBit=15 UNIT=rpm COMPU_METHOD=LINEAR DATATYPE=UWORD MINVALUE=0 MAXVALUE=8000 Description=Engine"),
                    new XElement("COMPU_PARAMS", new XElement("root", new XElement("NUMERATOR", TextElements("a=0 b=1 c=0")), new XElement("DENOMINATOR", TextElements("d=0 e=0 f=4")))));
                // The version lists two versions and two flags with semicolons and sets
                // ENDIAN4FLAG to LITTLE. Fan writes a 0x-prefixed flag, factor 0.5 and offset -40,
                // and Valve writes DATATYPE and VALUEENDIAN in lower case.
                string path = folder.Xml("IOTest.xml", new XElement("diagsmart",
                    Element("Version", "version=V1;V2 readby=22 FLAG=F190;F191 ConvertMethod=ASCII ENDIAN4IOCONTROLL=BIG ENDIAN4FLAG=LITTLE",
                        Element("Group", "type=SWITCH readby=2F subFunc=03 flag=0x22F1 flag4Read=22F2 name=Fan description=Cooling image unit=- factor=0.5 offset=-40 startBit=0 endBit=7", Item("On"), Item("Off"), dataFlow),
                        Element("Group", "type=VALUE readby=2F subFunc=03 flag=0101 flag4Read=0101 name=Valve description=EGR image unit=% factor=1 offset=0 startBit=0 endBit=7 DATATYPE=ubyte MAXVALUE=100 MINVALUE=0 VALUEENDIAN=little", Item("Set")))));

                ParseIOTEST parser = new ParseIOTEST();
                IOTestVersions versions;
                Assert.Equal(0, parser.ParseIOTESTXML(path, out versions));
                IOTestVersion version = Assert.Single(versions.versions);
                // "V1;V2" is split at the semicolon into a list of two.
                Assert.Equal(new[] { "V1", "V2" }, version.Version);
                // The version has no ENDIAN4DATAFLOW or Warning attribute, and they are expected
                // to read as "BIG" and "false".
                Assert.Equal(new[] { "BIG", "false" }, new[] { version.Endian4daflow, version.Warning });
                IOTESTGroup fan = version.Groups[0];
                // "0x22F1" becomes the bytes 0x22, 0xF1: the prefix is dropped and each two hex
                // digits make one byte.
                Assert.Equal(new byte[] { 0x22, 0xF1 }, fan.Flag);
                Assert.Equal(new byte[] { 0x22, 0xF2 }, fan.Flag4Read);
                // factor and offset are parsed into doubles, 0.5 and -40.
                Assert.Equal(new[] { 0.5, -40 }, new[] { fan.Factor, fan.Offset });
                // Fan has no DATATYPE and is expected to read "SLONG". Valve's "ubyte" and
                // "little" come back upper-cased.
                Assert.Equal(new[] { "SLONG", "UBYTE", "LITTLE" }, new[] { fan.DATATYPE, version.Groups[1].DATATYPE, version.Groups[1].VALUEENDIAN });
                Assert.Equal(new[] { "On", "Off" }, fan.Items.Select(i => i.Name));
                Assert.Equal(new[] { "1", "4" }, new[] { fan.DataFlow_Parameters[0].Coefficients.Factor_b, fan.DataFlow_Parameters[0].Coefficients.Factor_f });
                CultureInfo culture = CultureInfo.CurrentCulture;
                // de-DE uses "." as the group separator, so a culture-bound parse of "0.5" would
                // give 5. The same 0.5 after this reparse shows that the factor is read
                // independently of the current culture.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    Assert.Equal(0, parser.ParseIOTESTXML(path, out versions));
                }
                finally
                {
                    // The finally block restores the culture even if the parse throws. Otherwise
                    // de-DE would stay on this thread for later tests.
                    CultureInfo.CurrentCulture = culture;
                }
                fan = versions.versions[0].Groups[0];
                Assert.Equal(new[] { 0.5, -40 }, new[] { fan.Factor, fan.Offset });

                fan.Name = "Radiator fan";
                fan.Items[1].Name = "Stop";
                // Renaming the group and an item and then re-reading must keep both edits, while
                // the second group Valve keeps its name.
                Assert.Equal(0, parser.setIOTESTXML(path, versions));
                Assert.Equal(0, parser.ParseIOTESTXML(path, out versions));
                Assert.Equal(new[] { "Radiator fan", "Stop", "Valve" }, new[] { versions.versions[0].Groups[0].Name, versions.versions[0].Groups[0].Items[1].Name, versions.versions[0].Groups[1].Name });
                DiagSettingFile.WriteKeepsEncryption(folder, path, () => parser.setIOTESTXML(path, versions));
                // A Version element with no attributes or groups makes this reader return -1.
                Assert.Equal(-1, parser.ParseIOTESTXML(folder.File("bad.xml", "<diagsmart><Version/></diagsmart>"), out versions));
            }
        }

        [Fact]
        public void UploadBlocksAreRead()
        {
            using (TempFolder folder = new TempFolder())
            {
                // The second block leaves out LengthTransmit and AddExchange. The first block's
                // LengthTransmit "2" is checked so the two blocks are not mixed up.
                string path = folder.Xml("Upload.xml", new XElement("diagsmart",
                    Element("Version", "version=V1 Length=200 FLAG=F190 DataType=HEX ECUType=EMS flagType=ID ConvertMethod=ASCII ENDIAN=BIG ENDIAN4FLAG=LITTLE",
                        Element("Block", "StartAddress=1000 EndAddress=10FF LengthPerBlock=80 EOLAreas=0 RequestLength=4 LengthTransmit=2 AddExchange=1 FileSave=a.bin"),
                        Element("Block", "StartAddress=2000 EndAddress=20FF LengthPerBlock=80 EOLAreas=0 RequestLength=4 FileSave=b.bin"))));

                UPloads uploads = new UPloads();
                // A fresh instance does the reading and fills uploads through ref. The instance
                // created above only supplies a value to pass in.
                Assert.Equal(0, new UPloads().LoadAnalyseConfig(path, ref uploads));
                UPLoadVersion version = Assert.Single(uploads.UpLoadVersions);
                // FLAGType comes from flagType. ENDIANFlag comes from ENDIAN4FLAG, which is LITTLE
                // here while ENDIAN is BIG, so the two are not confused.
                Assert.Equal(new[] { "ID", "LITTLE" }, new[] { version.FLAGType, version.ENDIANFlag });
                Assert.Equal(new[] { "1000", "2000" }, version.UpLoadParameters.Select(p => p.StartAddress));
                Assert.Equal(new[] { "b.bin", "2" }, new[] { version.UpLoadParameters[1].FileSave, version.UpLoadParameters[0].LengthTransmit });
                // A wrong root gives 1 from this reader, where the other readers here give 4.
                Assert.Equal(1, new UPloads().LoadAnalyseConfig(folder.File("bad.xml", "<Other/>"), ref uploads));
            }
        }

        [Fact]
        public void SelfLearningRoutinesAreRead()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Cal writes its fields as attributes, while Read and Write write them as child
                // elements. Both forms are expected to yield parameters with their Name.
                XElement Cal(string name) => Element("Parameter", "name=" + name + " description flagType=ID flag=0100 dataType=HEX dataLength=1 lengthType=BYTE convertMethod=HEX factor=1 offset=0 value=01");
                XElement Read(string name) => new XElement("Parameter", TextElements("name=" + name + " description flagType=ID flag=F40C dataType=UWORD dataLength=2 lengthType=BYTE convertMethod=LINEAR factor=1 offset=0 unit=rpm"));
                XElement Write(string name) => new XElement("Parameter", TextElements("name=" + name + " description flagType=ID flag=0200 dataType=HEX dataLength=1 lengthType=BYTE convertMethod=HEX factor=1 offset=0 value=00"));
                // Throttle fills every section (Initial, Start, Save, Display and Prompt). Idle
                // has only its attributes and no BtnCmd.
                string path = folder.Xml("SelfLearning.xml", new XElement("diagsmart",
                    Element("Version", "version=V1 CalibrationType=EEPROM UpLoadPath=up.bin Length=10 FLAG=F190 DataType=HEX ECUType=EMS flagType=ID ConvertMethod=ASCII ENDIAN=BIG ENDIAN4FLAG=BIG A2LPath=a.a2l EOLPath=e.eol",
                        Element("Learn", "module=Throttle StartBtnCmd=Start ContinueBtnCmd=Continue StopBtnCmd=Stop SaveBtnCmd=Save Icon=t.png",
                            new XElement("BtnCmd",
                                new XElement("Initial", new XElement("Parameters", Cal("Reset"), Cal("Unlock"))),
                                new XElement("Start", new XElement("Parameters", Cal("Go"))),
                                Element("Save", "type=EOLFlash startAddress=1000 upLoadBlockSize=80 downLoadBlockSize=80 requestLength=4 fileSave=t.bin ramStartAddress=2000",
                                    new XElement("ReadParameters", Read("Position")), new XElement("WriteParameters", Write("Learned")))),
                            new XElement("Display", new XElement("Parameters", Read("Position"), Read("Speed"))),
                            new XElement("Prompt", Element("Parameters", "display=true", Read("Position")),
                                new XElement("PromptMessage", new XElement("Message", TextElements("st=1 LockDisp=true btn=Stop btnCmd=Stop display=Learning description=Wait"))))),
                        Element("Learn", "module=Idle StartBtnCmd=Start ContinueBtnCmd=Continue StopBtnCmd=Stop SaveBtnCmd=Save Icon=i.png"))));

                SelfLearningController controller = new SelfLearningController();
                // This reader takes only the path and keeps its result in the controller's
                // SelfLearningVersions.
                Assert.Equal(0, controller.LoadAnalyseConfig(path));
                SelfLearningVersion version = Assert.Single(controller.SelfLearningVersions);
                Assert.Equal(new[] { "Throttle", "Idle" }, version.SelfLearnings.Select(s => s.Module));
                SelfLearning throttle = version.SelfLearnings[0];
                Assert.Equal(new[] { "Reset", "Unlock" }, throttle.InitialSelfLearn.CalParameters.Select(p => p.Name));
                // Under Save, ReadParameters stay read parameters, while WriteParameters are
                // expected in CalParameters.
                Assert.Equal(new[] { "Position", "Learned" }, new[] { throttle.SaveSelfLearn.ReadParameters[0].Name, throttle.SaveSelfLearn.CalParameters[0].Name });
                Assert.Equal(2, throttle.DisplayParameters.Count);
                // display=true on Prompt's Parameters is expected to set controlParaDisplay.
                Assert.True(throttle.controlParaDisplay);
                Assert.True(Assert.Single(throttle.PromptMessage).LockDisp);
                // Idle has no BtnCmd, so StartSelfLearn is expected to be null rather than an
                // empty object.
                Assert.Null(version.SelfLearnings[1].StartSelfLearn);
            }
        }

        [Fact]
        public void EepEraseIsChosenBySoftwareVersion()
        {
            using (TempFolder folder = new TempFolder())
            {
                XElement Param(string name) => Element("Parameter", "name=" + name + " flag=0100 " + CalParameter.Replace("MemorySize=2", "MemorySize=16"));
                // Each version holds match, erase and result sections, with parameter names
                // prefixed by the version letter so the source of each returned section can be
                // told.
                XElement Version(string versions, string name) => Element("Version", "version=" + versions,
                    new XElement("VersionMatch", Param(name + "Match")), new XElement("EEPErase", Param(name + "Erase"), Param(name + "Erase2")), new XElement("EEPResult", Param(name + "Result")));
                // The versions are "SW1;SW2", "SW3" and "SW4;", the last ending in a semicolon.
                string path = folder.Xml("EEPErase.xml", new XElement("diagsmart", Version("SW1;SW2", "A"), Version("SW3", "B"), Version("SW4;", "C")));

                ParseEEPEraseXML parser = new ParseEEPEraseXML();
                EEPEraseVersion version = null;
                // "SW2" matches one entry of the semicolon list and returns the whole version,
                // whose Version keeps the full text "SW1;SW2".
                Assert.Equal(0, parser.ParseInfors(path, "SW2", ref version));
                Assert.Equal("SW1;SW2", version.Version);
                Assert.Equal(new[] { "AErase", "AErase2" }, version.Eeperase.Paras.Select(p => p.Name));
                // MemorySize=16 is expected as "10", which is 16 in hex. The image attribute has
                // no value, so ParameterImage is an empty string.
                Assert.Equal(new[] { "10", "" }, new[] { version.Eeperase.Paras[0].ParameterMemorySize, version.Eeperase.Paras[0].ParameterImage });
                Assert.Equal(0, parser.ParseInfors(path, "SW3", ref version));
                Assert.Equal("BResult", Assert.Single(version.Eepresult.Paras).Name);
                // A blank software version matches nothing, yet the code is 0 and version is set
                // to null, so a caller has to check for null as well as the code.
                Assert.Equal(0, parser.ParseInfors(path, " ", ref version));
                Assert.Null(version);
                // A matching Version that has none of the sections is expected to give code 4.
                Assert.Equal(4, parser.ParseInfors(folder.File("bad.xml", "<diagsmart><Version version=\"X\"/></diagsmart>"), "X", ref version));
            }
        }

        [Fact]
        public void ReservedInformationIsChosenBySoftwareVersion()
        {
            using (TempFolder folder = new TempFolder())
            {
                // SW1 uses ID flags with an empty AddressOffset. SW2 is FLASH with AddressOffset
                // 8000 and one ADDRESS flag 8100, and SW3 has no parameters.
                string path = folder.Xml("Reserve.xml", new XElement("diagsmart",
                    Element("Version", "version=SW1 CalibrationType=EEPROM UpLoadPath=up.bin AddressOffset=",
                        Element("Parameter", "name=Odometer flag=0100 " + CalParameter, "0"), Element("Parameter", "name=Hours flag=0200;0201 " + CalParameter, "0")),
                    Element("Version", "version=SW2 CalibrationType=FLASH UpLoadPath=up.bin AddressOffset=8000",
                        Element("Parameter", "name=Mileage flag=8100 " + CalParameter.Replace("flagType=ID", "flagType=ADDRESS"), "0")),
                    Element("Version", "version=SW3; CalibrationType=EEPROM UpLoadPath=up.bin AddressOffset=")));

                ParseInforReserve parser = new ParseInforReserve();
                InforReseve infor = null;
                Assert.Equal(0, parser.ParseInfors(path, "SW1", ref infor));
                // Flag1 is the flag itself when there is one, "0100". When there are two it is the
                // part after the semicolon: "0200;0201" gives "0201".
                Assert.Equal(new[] { "0100", "0201" }, infor.Paras.Select(p => p.Flag1));
                Assert.Equal(0, parser.ParseInfors(path, "SW2", ref infor));
                // With flagType ADDRESS, Flag1 is the flag less the version's AddressOffset: 8100
                // less 8000 gives "100". The memory size "2" comes from MemorySize.
                Assert.Equal(new[] { "Mileage", "100", "2" }, new[] { infor.Paras[0].Name, infor.Paras[0].Flag1, infor.Paras[0].ParameterMemorySize });
                Assert.Equal(4, parser.ParseInfors(folder.File("bad.xml", "<Other/>"), "SW1", ref infor));
            }
        }

        [Fact]
        public void DataCollectionVariablesAreFilledFromAnA2lTable()
        {
            using (TempFolder folder = new TempFolder())
            {
                // There are three versions: SW1 with one variable, "SW2;SW3" with three, and
                // "SW4;" with none. Each variable has only a NAME and FLAG 0 until the A2L table
                // fills it.
                string path = folder.Xml("Collection.xml", new XElement("diagsmart",
                    Element("Version", "version=SW1 readby=23 FLAG=F190 ConvertMethod=ASCII ENDIAN4FLAG=BIG AddEX=0 ENDIAN4DATAFLOW=BIG A2LPath=a.a2l", Element("Var", "readby=ADDRESS", TextElements("NAME=nEng FLAG=0"))),
                    Element("Version", "version=SW2;SW3 readby=23 FLAG=F190 ConvertMethod=ASCII ENDIAN4FLAG=BIG AddEX=0 ENDIAN4DATAFLOW=BIG A2LPath=b.a2l",
                        Element("Var", "readby=ADDRESS", TextElements("NAME=nEng FLAG=0")), Element("Var", "readby=ADDRESS", TextElements("NAME=tCoolant FLAG=0")), Element("Var", "readby=ADDRESS", TextElements("NAME=stGear FLAG=0"))),
                    Element("Version", "version=SW4; readby=23 FLAG=F190 ConvertMethod=ASCII ENDIAN4FLAG=BIG AddEX=0 ENDIAN4DATAFLOW=BIG A2LPath=c.a2l")));

                ParseDataCollection parser = new ParseDataCollection();
                DataFlowVersion dataFlow = null;
                // "SW3" selects the second version through its semicolon list, so all three of its
                // variables come back in order.
                Assert.Equal(0, parser.ParseDataFlow(path, "SW3", ref dataFlow));
                Assert.Equal(new[] { "nEng", "tCoolant", "stGear" }, dataFlow.Dataflows.Select(d => d.Name));

                // Measurement rows give address, conversion and datatype, and method rows give
                // unit and constants. The characteristic row has a deposit instead of a datatype,
                // and that deposit names a layout row.
                XDocument a2l = new XDocument(new XElement("NewDataSet",
                    new XElement("measurement表", TextElements("name=nEng address=0x7000 conversion=CM_rpm datatype=UWORD")),
                    new XElement("measurement表", TextElements("name=tCoolant address=7002 conversion=CM_temp datatype=SBYTE")),
                    new XElement("characteristic表", TextElements("name=stGear address=0x7004 conversion=CM_none deposit=Lay_u32")),
                    new XElement("method表", TextElements("name=CM_rpm unit=\"rpm\" constant_b=0.25 constant_c=0 constant_e=0 constant_f=1")),
                    new XElement("method表", TextElements("name=CM_temp unit=degC constant_b=1 constant_c=-40 constant_f=1")),
                    new XElement("method表", TextElements("name=CM_none COMPU_TAB_REF=Tab")),
                    new XElement("layout表", TextElements("name=Lay_u32 FNC_VALUES=ULONG"))));
                // Each variable is matched to a table row by NAME, and dataFlow is updated through
                // ref.
                Assert.Equal(0, parser.ModifyParameters(a2l, ref dataFlow));
                Calibration_Parameter speed = dataFlow.Dataflows[0], coolant = dataFlow.Dataflows[1], gear = dataFlow.Dataflows[2];
                // nEng's address "0x7000" loses its prefix. UWORD gives a memory size of 2 and
                // Endbit 15, and constant_b 0.25 becomes Factor_b.
                Assert.Equal(new[] { "7000", "UWORD", "2", "15", "rpm", "0.25" }, new[] { speed.Flag, speed.ParameterDataType, speed.ParameterMemorySize, speed.Endbit, speed.ParameterUnit, speed.Factor_b });
                // tCoolant's address was written without a prefix and comes back unchanged. SBYTE
                // gives 1 byte, constant_c -40 becomes Factor_c, and the missing constant_e reads
                // as "0".
                Assert.Equal(new[] { "7002", "SBYTE", "1", "-40", "0" }, new[] { coolant.Flag, coolant.ParameterDataType, coolant.ParameterMemorySize, coolant.Factor_c, coolant.Factor_e });
                // stGear has no datatype, so its deposit Lay_u32 leads to FNC_VALUES ULONG: 4
                // bytes, Endbit 31. Its method CM_none has only COMPU_TAB_REF, and Factor_b is
                // expected as "1".
                Assert.Equal(new[] { "ULONG", "4", "31", "1" }, new[] { gear.ParameterDataType, gear.ParameterMemorySize, gear.Endbit, gear.Factor_b });
                // A file whose root is not diagsmart is expected to give code 4.
                Assert.Equal(4, parser.ParseDataFlow(folder.File("bad.xml", "<Other/>"), "SW1", ref dataFlow));
            }
        }
    }
}
