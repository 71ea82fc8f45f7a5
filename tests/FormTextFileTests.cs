/*
 * These tests drive each form's XML text reader through reflection over a generated file, and its
 * setter where one exists. A reader is found by its parse_XML name prefix and called with a path
 * and an out slot. It must return 0, and every string member it fills must end in "-text", the
 * text the file gives each element. Tips must map T2 to its text, and lists must hold "first" then
 * "second". Forms with a set_ method then get their strings and tips rewritten with "-new",
 * written back and reread, and only KeptByTheSetters may still read "-text". A flat layout is
 * tested on its own, and one reader must reject the nested layout with -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Xunit;
using static Diagnosis.Tests.XmlInput;

namespace Diagnosis.Tests
{
    /// <summary>
    /// Part 004's form-text readers and writers that share a section layout (XML_UI_*): each form reads its texts and keyed
    /// tips from &lt;Function&gt;&lt;SECTION&gt;, and its setter writes the edited texts and tips back.
    /// </summary>
    public class FormTextFileTests
    {
        /// <summary>The union of the elements that the forms of each section read.</summary>
        static readonly Dictionary<string, string> Sections = new Dictionary<string, string>
        {
            { "UDS_KWPForm", "AlertCaptionText EngineNumber GetINI Flash WriteDataHitMessageLabelControlText DefaultSelect PositiveSelect NegativeSelect NoParameterOperate FlayoutActionText DownloadButton DireFlashButton CreatINIButton FlashINIButton BrowseUIButton INIDirecButton ResetDefaultButton ReadButton DTCButton FreezeFrameButton ClearDTCButton DoubleClick2View DataTableColumn1 DataTableColumn2 DataTableColumn3 DataTableColumn4 DataTableColumn5 DataTableColumn6 DataTableColumn7 FreezeFrameDataTableColumn1 FreezeFrameDataTableColumn2 FreezeFrameDataTableColumn3 MilStatusText SvsStatusText MilOffMethodText SvsOffMethodText CurrentDtcText HisDtcText UnconfirmCurrentDtcText UnconfirmHisDtcText DriveCycleText ExtendDTCButton NoDtcText ActiveButton WriteDataEngineNumberButtonText WriteDataGetDataButtonText WriteDataFlashButtonText EMASTiltItemUserLoginText EMASTiltItemFlashHistroyText EMASTiltItemEngineInfoText EMASTiltItemDataFlashText EMASTiltItemChangePasswordText EMASEngineInfoEngineNumberLabelControl1Text EMASEngineInfoEngineNumberLabelControl2Text EMASEngineInfoQuarySimpleButton1Text EMASEngineInfoEngineOrderNoLabelControl3Text EMASEngineInfoFlashOperatorLabelControl6Text EMASEngineInfoECUSoftwareVersionLabelControl4Text EMASEngineInfoEOLOperatorStationLabelControl7Text EMASEngineInfoEOLOperatorTimeLabelControl5Text EMASEngineInfoCylindersLabelControl8Text EMASLoginLabelControl1Text EMASLoginpictureBox1Path EMASUserpictureBox1Path EMASLoginLabelControl2Text EMASHistoryDataTableEngineNumber EMASHistoryDataTableIssuedNumber EMASHistoryDataTableOrderNo EMASHistoryDataTableECUData EMASHistoryDataTableUser EMASHistoryDataTableTime EMASHistoryDataTableCounter EMASHistoryDataTableLeftCounter EMASHistoryDataTableIssuedUser EMASLoginOnPictureBox2Path EMASLoginOnLabelControl1Text EMASLoginOnSimpleButton1Text EMASUserLabelControl3Text EMASUserLabelControl1Text EMASUserLabelControl2Text EMASUserSimpleButton1Text EMASHistoryLabelControl1Text EMASHistorySimpleButton1Text EMASHistoryVersionText PinChooseText SpeedCheck GroupBoxConfigText ConfigFileText GroupBoxSettingText FlashFileBrowseButton OKButton ProfFileBootPath ProfdatadictoryPath FlashFileBrowseTitle ProfdatadictoryFileName FlowControlUIName FlowControlUIMessageBoxText1 FlowControlUIMessageBoxText2 FlowControlUITimeLabelText FlowControlUISimpleButtonText1 FlowControlUISimpleButtonText2 ButtonNo ButtonYes StartWatchButton StopWatchButton PlayBackButton ChooseListCheckEdit ShowByNum ShowByChart SaveCheckEdit SaveInterval Seconds XShaftSpanText Ratio SourceFileText DestFileText DestFormatText BrowseButton ConvertButton ExportDataButton PlaybackButton DataTableColumn_Source DataTableColumn_Name DataTableColumn_Value DataTableColumn_Unit DataTableColumn_Range PauseText ContinueText StartButton NextStepButton ExitButton SaveButton LabelTest ButtonTest" },
            { "_1939Form", "FlayoutActionText AlertCaptionText CurrentDTCButton HistDTCButton FreezeFrameButton ClearCurrentDTCButton ClearHisDTCButton EmissionDTCButton DoubleClick2View ReadButton DataTableColumn1 DataTableColumn2 StartWatchButton DataTableColumn3" },
            { "_15031Form", "FlayoutActionText AlertCaptionText ReadButton ClearButton StartWatchButton StopWatchButton" },
            { "ConnectForm", "CurrentWIFI SignalStrength DiagsmartSSIDFlag DeviceConnectTitle ConnectInstructionTitle ConnectStateTitle OperationArea AdapterConnectButton ECUConnectButton DisconnectButton Connecting AlertCaptionText Signal KeepButton ConnectButton CancelButton RefreshButton" },
            { "User", "AlertCaptionText QueryButton AddButton RefreshButton ChangeButton DeleteButton UseNameText CodeText UseRoleText NoteText ChooseText ChangeCodeBar InitUserPasswordText NewUserPasswordText ConfirmUserPasswordText ConfirmChangeCodeButton ConfirmCodeText ConfirmAddUserButton CancelAddButton ResumeButton UserPasswordRecoveryText EMASUserText EMASCodeText UserText CodeConfirmText PhoneText QQText WechatText InforCheckButton ResetButton IconPath UserRegisterText CompanyText AddressText CommentText RegisterButton Exist AuthorityManagerText AuthorityGeneralUserText UserManageText OperateAreaText ConfirmManagerText NewCurrentLoginUseNameText NewCurrentLoginCodeText CurrentLoginUseNameText CurrentLoginUseLevelText CancelPasswordButton DeleteUserButton ConfirmChangeCurrentLoginButton CancelChangeCurrentLoginButton ChangeCurrentLoginButton AddUserImagePath DeleteUserImagePath ChangePasswordImagePath ChangeUserImagePath AddUserBar ChangeCurrentLoginUserBar DeleteUserBar" },
            { "MainForm", "ChineseName Version IconPath LoadingText SystemConfigText ChangeCodeText ChangeUserText ExitText Title1Text Title2Text Title3Text Title4Text Title5Text Title6Text Title7Text Title8Text Title9Text Title10Text Title11Text Title12Text Title13Text Title14Text Title15Text Title16Text Title17Text DiagnoseFromHereText UseInstructionText FixHelpText FixDirectText UserInforText SystemSetText AlertCaptionText ExpertSystemSetText IntelligentDiagSetText DataViewSetText ExpertSysPageGroupText DiagHome RunningText ItemQueryText" },
            { "Form", "AlertCaptionText QueryButton QueryMethodChoose FileNameText VersionText FileDescriptionText CommentText HexQueryButton HexUploadButton HexDownloadButton AddTimeSpanText QueryMethodSelectionText RefreshButton ChangeButton DeleteButton DownloadButton BrowseFileButton DataCommentText HexCreateTimeText GRPNumberText AddButton UploadButton ChooseText EngineNumberText ActEngineNumberText ItemNumberText ECUDataText DataMakeDateText DataSourceText AddDateText AddOperatorText HexCommentText AllFileText WarmRemindText FillInforText OKButtonText CancelButtonText ImportFileButtonText DownloadTemplateButtonText WarmRemindInsertInforText FactoryNameText ServiceObjectText UploadFactoryText UploadReasonText OtherText AllChooseText AllHostFactoryText RecordQueryText StartTimeText EndTimeText ExportButton ReleaseButton RecycleButton EconomicButton VersionQueryButton ParameterConfigButton AllAreaText DataAreaText ReleaseTimesText UserNameText EngineNumText OrderNumText ECUDataVersionText ActEngineNumText DataVersionText DataIDText CreateTimeText OKButton CancleButton UploadText CalibrateText ParameterNameText TypeOperationText ValueText ParameterDescriptionText RemindText VehicleInforManageText VersionChooseText DataFileNameText CreatorText DataDescriptText" },
            { "QueryForm", "AlertCaptionText QueryButton ReleaseButton EngNumberText UserNameText ReleaseTimesText BackButton ChooseText FileNameText VersionText DescriptionText CommentText UploadFlashText ComposeFlashText FlashTypeText EngOrderNumberText ECUVersionText ECUFlashDateText FlashOperatorText EOLStationText CylinderNumberText AddDateText AddOperatorText QueryMethodChoose QueryDateChoose GetUserButton ActEngNumberText OrderNumberText ECUDataNameText FlashDateText FlashTimesText INIFileNameText DTCText ReleaseQueryButton RequestUserNameText RequestDateText ReleaseTimesLeftText ReleaseUserText ININameText INIDescriptionText INIIdText INIVersionText Loginuser Query INIReleaseDateText" },
            { "LandForm", "Chinesename Version logoPath copyright icon UserNameText UserPasswordText Language Company1 Company2 LoginButton CancelButton case1 case2 case3 case4 case5 case6 case7 case8 case9 case10 case11 case12 case13 case15 Registertext Recoverytext" },
            { "SplashScreenForm", "LogoiningText logoPath WaitCaptionText WaitDescriptionText Icon" },
            { "Instruction", "Name Type Path" },
            { "RepairGuid", "RepairGuidNull DTCReason DTCResult DTCMethod DTCMETHODAttentions RelatedDataFlow PicturePath RelatedDepartment RelatedCase DTC BackButtonText Title" },
        };

        /// <summary>The forms of each section.</summary>
        static readonly Dictionary<Type, string> Forms = new Dictionary<Type, string>
        {
            { typeof(DiagnosisFile_XML.XML_UI_IOWarning.Parse_XML_UDS_KWP_IOWarning), "UDS_KWPForm" },
            { typeof(DiagnosisFile_XML.XML_UI_RemoteFlashINI.Parse_XML_RemoteFlashINI), "UDS_KWPForm" },
            { typeof(DiagnosisFile_XML.XML_UI_UDS_KWP_CalForm.Parse_XML_UDS_KWP_CalForm), "UDS_KWPForm" },
            { typeof(DiagnosisFile_XML.XML_UI_UDS_KWP_DTCForm.Parse_XML_UDS_KWP_DTCForm), "UDS_KWPForm" },
            { typeof(DiagnosisFile_XML.XML_UI_UDS_KWP_ECUActive.Parse_XML_UDS_KWP_ECUActiveForm), "UDS_KWPForm" },
            { typeof(DiagnosisFile_XML.XML_UI_UDS_KWP_EMAS.Parse_XML_UDS_KWP_EMASForm), "UDS_KWPForm" },
            { typeof(DiagnosisFile_XML.XML_UI_UDS_KWP_EnginforForm.Parse_XML_UDS_KWP_EnginforForm), "UDS_KWPForm" },
            { typeof(DiagnosisFile_XML.XML_UI_UDS_KWP_FlashForm.Parse_XML_UDS_KWP_FlashForm), "UDS_KWPForm" },
            { typeof(DiagnosisFile_XML.XML_UI_UDS_KWP_HealthCheck.Parse_XML_UDS_KWP_HealthCheck), "UDS_KWPForm" },
            { typeof(DiagnosisFile_XML.XML_UI_UDS_KWP_IOTestForm.Parse_XML_UDS_KWP_IOTestForm), "UDS_KWPForm" },
            { typeof(DiagnosisFile_XML.XML_UI_UDS_KWP_MonitorForm.Parse_XML_UDS_KWP_MonitorForm), "UDS_KWPForm" },
            { typeof(DiagnosisFile_XML.XML_UI_UDS_KWP_MultiMonitor.Parse_XML_UDS_KWP_MultiMonitorForm), "UDS_KWPForm" },
            { typeof(DiagnosisFile_XML.XML_UI_UDS_KWP_MultiMonitorExport.Parse_XML_UDS_KWP_MultiMonitorExportForm), "UDS_KWPForm" },
            { typeof(DiagnosisFile_XML.XML_UI_UDS_KWP_SelfLearning.Parse_XML_UDS_KWP_SelfLearingForm), "UDS_KWPForm" },
            { typeof(DiagnosisFile_XML.XML_UI_UDS_KWP_ServiceTestForm.Parse_XML_UDS_KWP_ServiceTestForm), "UDS_KWPForm" },
            { typeof(DiagnosisFile_XML.XML_UI_UDS_KWP_VersionView.Parse_XML_UDS_KWP_VersionView), "UDS_KWPForm" },
            { typeof(DiagnosisFile_XML.XML_UI_UDS_KWP_Statistic.Parse_XML_UDS_KWP_StatisticForm), "UDS_KWPForm" },
            { typeof(DiagnosisFile_XML.XML_UI_1939_DTCForm.Parse_XML_1939_DTCForm), "_1939Form" },
            { typeof(DiagnosisFile_XML.XML_UI_1939_EnginforForm.Parse_XML_1939_EnginforForm), "_1939Form" },
            { typeof(DiagnosisFile_XML.XML_UI_1939_MonitorForm.Parse_XML_1939_MonitorForm), "_1939Form" },
            { typeof(DiagnosisFile_XML.XML_UI_15031Form.Parse_XML_15031Form), "_15031Form" },
            { typeof(DiagnosisFile_XML.XML_UI_ConnectForm.Parse_XML_ConnectForm), "ConnectForm" },
            { typeof(DiagnosisFile_XML.XML_UI_WIFIChooseForm.Parse_XML_WIFIChooseForm), "ConnectForm" },
            { typeof(DiagnosisFile_XML.XML_UI_EMASUser.Parse_XML_EMASUser), "User" },
            { typeof(DiagnosisFile_XML.XML_UI_PasswordRecovery.Parse_XML_UserPasswordRecovery), "User" },
            { typeof(DiagnosisFile_XML.XML_UI_User.Parse_XML_User), "User" },
            { typeof(DiagnosisFile_XML.XML_UI_UserRegister.Parse_XML_UserRegister), "User" },
            { typeof(DiagnosisFile_XML.XML_UI_MainForm.Parse_XML_MainForm), "MainForm" },
            { typeof(DiagnosisFile_XML.XML_UI_EMASQueryFlashHis.Parse_XML_EMASMainForm), "MainForm" },
            { typeof(DiagnosisFile_XML.XML_UI_EMASCheckDCM.Parse_XML_EMASCheckDCM), "Form" },
            { typeof(DiagnosisFile_XML.XML_UI_EMASHexAdd.Parse_XML_EMASHexAdd), "Form" },
            { typeof(DiagnosisFile_XML.XML_UI_EMASHexRelease.Parse_XML_EMASHexRelease), "Form" },
            { typeof(DiagnosisFile_XML.XML_UI_EMASINIRelease.Parse_XML_EMASINIRelease), "Form" },
            { typeof(DiagnosisFile_XML.XML_UI_EMASDCMRelease.Parse_XML_EMASDCMRelease), "QueryForm" },
            { typeof(DiagnosisFile_XML.XML_UI_EMASQueryEngineInfor.Parse_XML_EMASQueryEngInfor), "QueryForm" },
            { typeof(DiagnosisFile_XML.XML_UI_EMASQueryFlashHis.Parse_XML_EMASQueryFlashHistory), "QueryForm" },
            { typeof(DiagnosisFile_XML.XML_UI_EMASQueryFlashIniHis.Parse_XML_EMASQueryFlashIniHistory), "QueryForm" },
            { typeof(DiagnosisFile_XML.XML_UI_EMASQueryIniReleaseHis.Parse_XML_EMASQueryIniReleaseHis), "QueryForm" },
            { typeof(DiagnosisFile_XML.XML_UI_LoginForm.Parse_XML_LoginForm), "LandForm" },
            { typeof(DiagnosisFile_XML.XML_UI_SplashScreen.Parse_XML_SplashScreen), "SplashScreenForm" },
            { typeof(DiagnosisFile_XML.XML_UI_InstructionForm.Parse_XML_InstructionForm), "Instruction" },
            { typeof(DiagnosisFile_XML.XML_UI_RepairGuidForm.Parse_XML_RepairGuidForm), "RepairGuid" },
        };

        /// <summary>The file references that the setters keep as they are in the file.</summary>
        static readonly string[] KeptByTheSetters = { "LogoPath", "Icon", "Type", "Path", "PicturePath" };

        /// <summary>A file of one section: every element holds its own name and "-text", the lists hold two items, and two tips.</summary>
        public static XElement SectionFile(string section, params string[] without)
        {
            // Builds Function/section with one element per name in Sections[section], so a form
            // reading fewer names just ignores the rest. It also adds the three lists
            // QueryMethods, Periods and DestFormats, each holding two items. Except is set-based,
            // so it both drops the names in without and yields each repeated name once. For
            // example, SectionFile("Instruction") holds Name, Type and Path with the texts
            // "Name-text", "Type-text" and "Path-text". SplashScreenForm gets null in place of
            // tips, and XElement skips null content, so that section has no tips.
            return new XElement("Function", new XElement(section,
                Sections[section].Split(' ').Except(without).Select(name => new XElement(name, name + "-text")),
                new[] { "QueryMethods", "Periods", "DestFormats" }.Select(list => new XElement(list, TextElements("Item=first Item=second"))),
                section == "SplashScreenForm" ? null : Tips("T1=tip_one T2=tip_two")));
        }

        /// <summary>
        /// Yields a name and value pair for every public property and field of the texts object,
        /// properties first. Indexers are left out because GetValue without index arguments cannot
        /// read them.
        /// </summary>
        static IEnumerable<KeyValuePair<string, object>> Members(object texts)
        {
            // Properties and fields are both collected because the texts classes may expose their
            // values either way. Parse and the test treat the two alike.
            return texts.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0).Select(p => new KeyValuePair<string, object>(p.Name, p.GetValue(texts)))
                .Concat(texts.GetType().GetFields().Select(f => new KeyValuePair<string, object>(f.Name, f.GetValue(texts))));
        }

        static void Set(object texts, string name, object value)
        {
            // A property is tried first and a field second, so a name taken from Members resolves
            // to the same member it was read from.
            PropertyInfo property = texts.GetType().GetProperty(name);
            if (property != null)
            {
                property.SetValue(texts, value);
            }
            else
            {
                texts.GetType().GetField(name).SetValue(texts, value);
            }
        }

        /// <summary>Reads the file through the form's parse_ method, checks that every text came from its element, and returns the texts.</summary>
        public static object Parse(MethodInfo parse, string path, string suffix)
        {
            // The second slot is the reader's out argument. Reflection copies out values back into
            // the array, so it is null before the call and holds the texts after it.
            object[] arguments = { path, null };
            // A return value of 0 is taken as a successful read. Any other value fails with the
            // reader's type name and the path.
            Assert.True((int)parse.Invoke(null, arguments) == 0, parse.DeclaringType.Name + " read " + path);
            object texts = arguments[1];
            // Only string members count as texts. Lists, tip dictionaries and other values are
            // checked below or ignored.
            string[] read = Members(texts).Where(m => m.Value is string).Select(m => (string)m.Value).ToArray();
            // A string ending in "-text" is still accepted on a reread with suffix "-new", because
            // the setters keep some file references unchanged. For example,
            // "AlertCaptionText-text-new" passes by the suffix, and a kept "Path-text" passes by
            // "-text". An empty read also fails here.
            Assert.True(read.Length > 0 && read.All(v => v.EndsWith(suffix) || v.EndsWith("-text")), parse.DeclaringType.Name + " read " + string.Join(",", read));
            // At least one string must carry the suffix. On a reread this proves some edit
            // actually reached the file.
            Assert.True(read.Any(v => v.EndsWith(suffix)), parse.DeclaringType.Name + " wrote no text");
            foreach (KeyValuePair<string, object> member in Members(texts))
            {
                // Each tip dictionary is checked through its T2 entry. A missing key throws, which
                // fails the test just as a wrong value would.
                if (member.Value is Dictionary<string, string> tips)
                {
                    // The first read expects the file's tip text "tip_two". After the edit loop
                    // each tip value becomes its own key plus "-new", so the reread expects
                    // "T2-new".
                    Assert.True(tips["T2"] == (suffix == "-text" ? "tip_two" : "T2" + suffix), parse.DeclaringType.Name + " tips");
                }
                else if (member.Value is List<string> list)
                {
                    // Lists must hold both items in file order. This catches a reader that keeps
                    // only one item or reverses them.
                    Assert.True(list.SequenceEqual(new[] { "first", "second" }), parse.DeclaringType.Name + " list " + member.Key);
                }
            }
            // The same object is handed back so the caller can edit it and pass it to the setter.
            return texts;
        }

        /// <summary>
        /// One pass over every form in Forms, with reading always done and writing only where the
        /// type has a setter.
        /// </summary>
        [Fact]
        public void FormTextsAreReadAndTheEditedOnesWrittenBack()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Each form gets its own file named after its type, so one form's write is reread
                // only by that form.
                foreach (KeyValuePair<Type, string> form in Forms)
                {
                    // Single throws unless exactly one public method has the parse_XML prefix,
                    // which catches a type with no reader or with several.
                    MethodInfo parse = form.Key.GetMethods().Single(m => m.Name.StartsWith("parse_XML"));
                    // SectionFile builds the whole section, so the file holds every name any form
                    // of that section reads.
                    string path = folder.Xml(form.Key.Name + ".xml", SectionFile(form.Value));
                    object texts = Parse(parse, path, "-text");

                    // SingleOrDefault allows a form with no setter but throws if there are
                    // several.
                    MethodInfo set = form.Key.GetMethods().SingleOrDefault(m => m.Name.StartsWith("set_"));
                    if (set == null)
                    {
                        // Read-only forms stop after the read checks.
                        continue;
                    }
                    // The member list is captured with ToList before any value is replaced through
                    // Set.
                    foreach (KeyValuePair<string, object> member in Members(texts).ToList())
                    {
                        // Only strings read from elements are edited. For example,
                        // "AlertCaptionText-text" becomes "AlertCaptionText-text-new", which then
                        // ends with the "-new" suffix the reread expects.
                        if (member.Value is string text && text.EndsWith("-text"))
                        {
                            Set(texts, member.Key, text + "-new");
                        }
                        else if (member.Value is Dictionary<string, string> tips)
                        {
                            // The keys are copied first so the dictionary is not changed while its
                            // key collection is being enumerated.
                            foreach (string key in tips.Keys.ToList())
                            {
                                // Each tip value becomes its key plus "-new", which gives the
                                // "T2-new" that Parse checks on the reread.
                                tips[key] = key + "-new";
                            }
                        }
                    }
                    // The setter receives the file path and the edited object, and like the reader
                    // it signals success with 0.
                    Assert.True((int)set.Invoke(null, new[] { path, texts }) == 0, form.Key.Name + " wrote");
                    // The file is reread with the same reader. Every tip and list and at least one
                    // text must now show the written values.
                    object written = Parse(parse, path, "-new");
                    // Names of strings that still end in "-text" are collected, and the kept file
                    // references are removed. Any name left means the setter failed to write back
                    // an edited text.
                    Assert.Empty(Members(written).Where(m => m.Value is string text && text.EndsWith("-text")).Select(m => m.Key).Except(KeptByTheSetters));
                    // The shared helper gets the folder, the path and a callback that writes the
                    // reread texts again with the same setter and returns its result code.
                    DiagSettingFile.WriteKeepsEncryption(folder, path, () => (int)set.Invoke(null, new[] { path, written }));
                }
            }
        }

        /// <summary>
        /// Covers readers whose tips and lists are flat: repeated Tips elements and repeated
        /// QueryMethods siblings sit directly in the section.
        /// </summary>
        [Fact]
        public void FlatTipsFormsReadTheirTexts()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Builds Function/section with one "-text" element per name, two Tips entries
                // built with Element, and two QueryMethods elements carrying "first" and "second"
                // directly.
                XElement Flat(string section, string elements) => new XElement("Function", new XElement(section,
                    elements.Split(' ').Select(name => new XElement(name, name + "-text")),
                    Element("Tips", "key=T1", "tip_one"), Element("Tips", "key=T2", "tip_two"), new XElement("QueryMethods", "first"), new XElement("QueryMethods", "second")));
                // Element names for the flat Form section read by the A2l and Dcm management
                // readers.
                const string form = "AlertCaptionText A2LQueryButton A2LUploadButton A2LDownloadButton DcmQueryButton DcmUploadButton DcmDownloadButton DeleteButton RefreshButton ChangeButton DownloadButton UploadButton MassUploadButton SelectFolderButton BrowseFileButton ChooseText FileNameText VersionText DescriptionText CommentText";
                string formPath = folder.Xml("Form.xml", Flat("Form", form));
                // The A2l and Dcm readers share one Form.xml. Neither has its setter tested here,
                // so the file is never changed between the two reads.
                Parse(typeof(DiagnosisFile_XML.XML_UI_EMASDcmManage.Parse_XML_EMASA2lManage).GetMethod("parse_XML_EMASA2lManageForm"), formPath, "-text");
                Parse(typeof(DiagnosisFile_XML.XML_UI_EMASDcmManage.Parse_XML_EMASDcmManage).GetMethod("parse_XML_EMASDcmManageForm"), formPath, "-text");
                // The hex release history reader gets its own flat QueryForm section with the
                // names it reads.
                Parse(typeof(DiagnosisFile_XML.XML_UI_EMASQueryHexReleaseHis.Parse_XML_EMASQueryHexReleaseHis).GetMethod("parse_XML_EMASQueryHexReleaseHisForm"),
                    folder.Xml("QueryForm.xml", Flat("QueryForm", "AlertCaptionText HexReleaseQueryButton RelatedDcmQueryButton EngNumberText ActEngNumberText OrderNumberText ECUDataNameText UserNameText RequestUserNameText RequestDateText ReleaseLeftTimesText ReleaseTimesText ReleaseUserText DCMItemNumberText DCMNameText DCMDescriptionText DCMCommentText DCMVersionText DCMReleaseDateText DCMFlashTypeText QueryMethodChooseText ExVersionText ExFunctionNameText ExParaNameText ExRequestDateText")), "-text");
                // This file has the nested section layout that SectionFile builds, not the flat
                // one.
                object[] arguments = { folder.Xml("Nested.xml", SectionFile("Form")), null };
                // On the nested layout the Dcm management reader must return -1 instead of reading
                // the texts.
                Assert.Equal(-1, typeof(DiagnosisFile_XML.XML_UI_EMASDcmManage.Parse_XML_EMASDcmManage).GetMethod("parse_XML_EMASDcmManageForm").Invoke(null, arguments));
            }
        }
    }
}
