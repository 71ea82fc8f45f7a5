/*
 * Reads a diagnosis XML file, which may be encrypted, into a nested model. Each child of the root
 * "diagsmart" element becomes a version, each child of a version becomes a group, and each group
 * holds time calibrations and test items; each item holds conditions, outputs, condition checks,
 * parameters and routine results. LoadAnalyseConfig builds that model into a fresh
 * ParseServiceTest returned through its out parameter. setAnalyseConfig walks the same file in the
 * same order and copies display texts from a model back into it, matching elements to list entries
 * purely by position, so its model should come from LoadAnalyseConfig on the same file. Both
 * methods try DiagXMLDecrypt.XMLDecrypt first and fall back to XDocument.Load, and both leave the
 * last time calibration and item they read in two instance fields.
 */
using System;
using System.Xml.Linq;
using System.Linq;
using System.Collections.Generic;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;
using System.IO;
using DiagEncrypt;

namespace DiagnosisFile_XML.XML_ServiceTest
{
    /// <summary>
    /// An instance is both the parser and, as handed back by LoadAnalyseConfig, the parsed result.
    /// The instance that runs a parse does not receive the model in its own ServiceTestVersion; a
    /// new instance is filled instead.
    /// </summary>
    public class ParseServiceTest
    {
        List<ServiceTest_Condition> ConditionParas = new List<ServiceTest_Condition>();
        List<ServiceTest_Parameters> Paras = new List<ServiceTest_Parameters>();
        List<ServiceTest_Result> ResultParas = new List<ServiceTest_Result>();
        /// <summary>
        /// Backing store for ServiceTestVersion, holding one entry per child element of diagsmart
        /// in document order. It has no initializer, so it stays null on an instance until
        /// something assigns it, as LoadAnalyseConfig does for the instance it returns.
        /// </summary>
        private List<ServiceTest_Version> serviceTestVersiond;

        /// <summary>
        /// Scratch reference reassigned for every ServiceTestTimeCali element either method reads.
        /// After a call it points at the last calibration read, which is also the object added to
        /// that group's list.
        /// </summary>
        private ServiceTest_TimeCali sserviceTestTimeCali;
        /// <summary>
        /// Scratch reference reassigned for every ServiceTestItem element. Each item's child lists
        /// are filled through this field before the object is added to its group, so a nested or
        /// concurrent call on the same instance would swap it mid-item.
        /// </summary>
        private ServiceTest_Item sserviceTestItem;

        /// <summary>
        /// setAnalyseConfig indexes this list as ServiceTestVersion[j].ServiceTestGroup[k] with no
        /// bounds checks, so its shape must match the file being written.
        /// </summary>
        public List<ServiceTest_Version> ServiceTestVersion
        {
            get { return serviceTestVersiond; }
            set { serviceTestVersiond = value; }
        }

        /// <summary>
        /// Returns 0 whenever the whole file parses; every failure surfaces as an exception rather
        /// than a code. Only Length, Role and the three ENDIAN attributes are optional. Every other
        /// attribute or child element read below must be present: Attribute and Element return null
        /// when absent, and dereferencing .Value then throws NullReferenceException, which aborts
        /// the load.
        /// </summary>
        public virtual int LoadAnalyseConfig(string Path, out ParseServiceTest ParseServiceTest, ref List<ServiceTest_Condition> ConditionParas, ref List<ServiceTest_Result> ResultParas, ref List<ServiceTest_Parameters> Paras)
        {
            // The out parameter is assigned a brand new instance on every call, so results from an
            // earlier call are never merged into it.
            ParseServiceTest = new ParseServiceTest();
            ParseServiceTest.ServiceTestVersion = new List<ServiceTest_Version>();

            // Placeholder that XMLDecrypt receives by ref; it only matters when XMLDecrypt reports
            // success.
            XDocument xDocument = new XDocument();
            // When XMLDecrypt returns true, the document it filled through ref is used as is. When
            // it returns false, the file is read again as plain XML, and a file that is neither
            // encrypted nor valid XML throws from XDocument.Load.
            if (!DiagXMLDecrypt.XMLDecrypt(Path, ref xDocument))
            {
                xDocument = XDocument.Load(Path);
            }
            // The root must be named diagsmart; otherwise Element returns null and calling
            // Elements on it throws. Every child of the root is treated as a version whatever its
            // element name.
            IEnumerable<XElement> firstElements = from item in xDocument.Element("diagsmart").Elements()
                                                  select item;

            foreach (XElement firstElement in firstElements)
            {
                ServiceTest_Version serviceTestVersion = new ServiceTest_Version();
                // ToString on the attribute's string value returns the same text. The version
                // attributes from here through EOLPath are all required.
                serviceTestVersion.Version = firstElement.Attribute("version").Value.ToString();
                serviceTestVersion.Name = firstElement.Attribute("name").Value.ToString();
                serviceTestVersion.Readby = firstElement.Attribute("readby").Value.ToString();
                serviceTestVersion.Flag = firstElement.Attribute("FLAG").Value.ToString();
                serviceTestVersion.ConvertMethod = firstElement.Attribute("ConvertMethod").Value.ToString();
                // Endian is stored before any group is read because the ENDIAN fallbacks for
                // calibrations, conditions and parameters below copy this value.
                serviceTestVersion.Endian = firstElement.Attribute("ENDIAN").Value.ToString();
                serviceTestVersion.Endian4Flag = firstElement.Attribute("ENDIAN4FLAG").Value.ToString();
                serviceTestVersion.Endian4IoControl = firstElement.Attribute("ENDIAN4IOCONTROLL").Value.ToString();
                serviceTestVersion.A2LPath = firstElement.Attribute("A2LPath").Value.ToString();
                serviceTestVersion.EOLPath = firstElement.Attribute("EOLPath").Value.ToString();
                // Length is optional. An absent attribute makes .Value throw inside the try, and
                // the catch stores "" instead, so "" stands for both a missing and an empty
                // Length.
                try
                {
                    serviceTestVersion.Length = firstElement.Attribute("Length").Value.ToString();
                }
                catch
                {
                    serviceTestVersion.Length = "";
                }
                serviceTestVersion.ServiceTestGroup = new List<ServiceTest_Group>();
                // Every child element of a version is treated as a group, whatever its name.
                IEnumerable<XElement> serviceTestGroups = from serviceTestGroup in firstElement.Elements()
                                                          select serviceTestGroup;
                serviceTestVersion.ServiceTestGroup = new List<ServiceTest_Group>();
                foreach (XElement serviceTestGroup in serviceTestGroups)
                {
                    // Each group's attributes from name through StartIns2 are required; a missing
                    // one throws and ends the whole load.
                    ServiceTest_Group serviceTestGroupBean = new ServiceTest_Group();
                    serviceTestGroupBean.Name = serviceTestGroup.Attribute("name").Value.ToString();
                    serviceTestGroupBean.Key = serviceTestGroup.Attribute("key").Value.ToString();
                    serviceTestGroupBean.ScrType = serviceTestGroup.Attribute("SCRType").Value.ToString();
                    serviceTestGroupBean.RoutineID = serviceTestGroup.Attribute("RoutineID").Value.ToString();
                    serviceTestGroupBean.InjComp = serviceTestGroup.Attribute("InjComp").Value.ToString();
                    serviceTestGroupBean.InjChar = serviceTestGroup.Attribute("InjChar").Value.ToString();
                    serviceTestGroupBean.Hint0 = serviceTestGroup.Attribute("Hint0").Value.ToString();
                    serviceTestGroupBean.Hint1 = serviceTestGroup.Attribute("Hint1").Value.ToString();
                    serviceTestGroupBean.Hint2 = serviceTestGroup.Attribute("Hint2").Value.ToString();
                    serviceTestGroupBean.Hint3 = serviceTestGroup.Attribute("Hint3").Value.ToString();
                    serviceTestGroupBean.Hint4 = serviceTestGroup.Attribute("Hint4").Value.ToString();
                    serviceTestGroupBean.Hint5 = serviceTestGroup.Attribute("Hint5").Value.ToString();
                    serviceTestGroupBean.NotActive = serviceTestGroup.Attribute("NotActive").Value.ToString();
                    serviceTestGroupBean.TestEnd = serviceTestGroup.Attribute("TestEnd").Value.ToString();
                    serviceTestGroupBean.TestConditonNotMeet = serviceTestGroup.Attribute("TestConditonNotMeet").Value.ToString();
                    serviceTestGroupBean.TestConditonMeet = serviceTestGroup.Attribute("TestConditonMeet").Value.ToString();
                    serviceTestGroupBean.SpeedShow = serviceTestGroup.Attribute("SpeedShow").Value.ToString();
                    serviceTestGroupBean.MeanSpeedShow = serviceTestGroup.Attribute("MeanSpeedShow").Value.ToString();
                    serviceTestGroupBean.TestConditonJudge = serviceTestGroup.Attribute("TestConditonJudge").Value.ToString();
                    serviceTestGroupBean.StartIns1 = serviceTestGroup.Attribute("StartIns1").Value.ToString();
                    serviceTestGroupBean.StartIns2 = serviceTestGroup.Attribute("StartIns2").Value.ToString();
                    // Role is optional in the same way as Length. A missing Role becomes "".
                    try
                    {
                        serviceTestGroupBean.Role = serviceTestGroup.Attribute("Role").Value.ToString();
                    }
                    catch
                    {
                        serviceTestGroupBean.Role = "";
                    }
                    // Both lists are created before reading children, so a group with no children
                    // yields empty lists rather than nulls.
                    serviceTestGroupBean.ServiceTestTimeCali = new List<ServiceTest_TimeCali>();
                    serviceTestGroupBean.ServiceTestItem = new List<ServiceTest_Item>();
                    // Group children are dispatched by element name. Any name other than
                    // ServiceTestTimeCali or ServiceTestItem is skipped silently. XName compared
                    // with a plain string matches only elements in no namespace.
                    IEnumerable<XElement> secondElements = from serviceTestItem in serviceTestGroup.Elements()
                                                           select serviceTestItem;
                    foreach (XElement secondElement in secondElements)
                    {
                        if (secondElement.Name == "ServiceTestTimeCali")
                        {
                            // A new calibration object is made for each element and then added to
                            // the group, so the scratch field never holds two entries at once.
                            sserviceTestTimeCali = new ServiceTest_TimeCali();
                            // ENDIAN accepts only the exact, case-sensitive texts "BIG" and
                            // "LITTLE". For example, "big" or "MOTOROLA" fails the check, and an
                            // absent attribute throws into the catch. In every one of those cases
                            // the version's Endian is copied unchecked, so if the version says
                            // "LITTLE" the calibration becomes "LITTLE".
                            try
                            {
                                sserviceTestTimeCali.ENDIAN = secondElement.Attribute("ENDIAN").Value.ToString();
                                if (sserviceTestTimeCali.ENDIAN != "BIG" && sserviceTestTimeCali.ENDIAN != "LITTLE")
                                {
                                    sserviceTestTimeCali.ENDIAN = serviceTestVersion.Endian;
                                }
                            }
                            catch
                            {
                                sserviceTestTimeCali.ENDIAN = serviceTestVersion.Endian;
                            }
                            // The remaining calibration attributes are all required; for example,
                            // a missing "image" attribute throws and aborts the whole load.
                            sserviceTestTimeCali.Name = secondElement.Attribute("name").Value.ToString();
                            sserviceTestTimeCali.Key = secondElement.Attribute("key").Value.ToString();
                            sserviceTestTimeCali.ParameterType = secondElement.Attribute("ParameterType").Value.ToString();
                            sserviceTestTimeCali.Flag = secondElement.Attribute("flag").Value.ToString();
                            sserviceTestTimeCali.ParameterMemorySize = secondElement.Attribute("MemorySize").Value.ToString();
                            sserviceTestTimeCali.ParameterConvertType = secondElement.Attribute("ConvertType").Value.ToString();
                            sserviceTestTimeCali.ParameterDefaultValue = secondElement.Attribute("defaultValue").Value.ToString();
                            sserviceTestTimeCali.FlagType = secondElement.Attribute("flagType").Value.ToString();
                            sserviceTestTimeCali.ParameterFactor = secondElement.Attribute("factor").Value.ToString();
                            sserviceTestTimeCali.ParameterOffset = secondElement.Attribute("offset").Value.ToString();
                            sserviceTestTimeCali.ParameterValue = secondElement.Attribute("value").Value.ToString();
                            sserviceTestTimeCali.ParameterOffset1 = secondElement.Attribute("offset1").Value.ToString();
                            sserviceTestTimeCali.ParameterFactor1 = secondElement.Attribute("factor1").Value.ToString();
                            sserviceTestTimeCali.ParameterDataType1 = secondElement.Attribute("dataType1").Value.ToString();
                            sserviceTestTimeCali.ParameterValue1 = secondElement.Attribute("value1").Value.ToString();
                            sserviceTestTimeCali.Parameter_record = secondElement.Attribute("record").Value.ToString();
                            sserviceTestTimeCali.ParameterEOL = secondElement.Attribute("EOL").Value.ToString();
                            sserviceTestTimeCali.ParameterUnit = secondElement.Attribute("unit").Value.ToString();
                            sserviceTestTimeCali.ParameterLength = secondElement.Attribute("length").Value.ToString();
                            sserviceTestTimeCali.ParameterDataType = secondElement.Attribute("dataType").Value.ToString();
                            sserviceTestTimeCali.ParameterDescription = secondElement.Attribute("description").Value.ToString();
                            sserviceTestTimeCali.BlockSize = secondElement.Attribute("BlockSize").Value.ToString();
                            sserviceTestTimeCali.ParameterImage = secondElement.Attribute("image").Value.ToString();
                            serviceTestGroupBean.ServiceTestTimeCali.Add(sserviceTestTimeCali);
                        }
                        else if (secondElement.Name == "ServiceTestItem")
                        {
                            // An item's name, flag, flag4 and flag6 attributes are required.
                            sserviceTestItem = new ServiceTest_Item();
                            sserviceTestItem.Name = secondElement.Attribute("name").Value.ToString();
                            sserviceTestItem.Flag = secondElement.Attribute("flag").Value.ToString();
                            sserviceTestItem.Flag4Cyl = secondElement.Attribute("flag4").Value.ToString();
                            sserviceTestItem.Flag6Cyl = secondElement.Attribute("flag6").Value.ToString();
                            // All five child lists start empty, so an item without a given kind of
                            // child still has a non-null list for it.
                            sserviceTestItem.ServiceTestCondition = new List<ServiceTest_Condition>();
                            sserviceTestItem.ServiceTestResult = new List<ServiceTest_Result>();
                            sserviceTestItem.ServiceTestParameters = new List<ServiceTest_Parameters>();
                            sserviceTestItem.ServiceTestConditionCheck = new List<ServiceTest_ConditionCheck>();
                            sserviceTestItem.ServiceTestRoutResult = new List<ServiceTest_RoutResult>();

                            IEnumerable<XElement> thirdElements = from subsserviceTestItem in secondElement.Elements()
                                                                  select subsserviceTestItem;
                            // Item children are dispatched by name into five separate lists, each
                            // kept in document order. Unknown names are skipped. setAnalyseConfig
                            // relies on that per-kind order to find the matching entry.
                            foreach (XElement thirdElement in thirdElements)
                            {
                                if (thirdElement.Name == "Condition")
                                {
                                    // A condition's ENDIAN falls back to the version's Endian by
                                    // the same case-sensitive BIG/LITTLE rule used for
                                    // calibrations.
                                    ServiceTest_Condition sserviceTestCondition = new ServiceTest_Condition();
                                    try
                                    {
                                        sserviceTestCondition.ENDIAN = thirdElement.Attribute("ENDIAN").Value.ToString();
                                        if (sserviceTestCondition.ENDIAN != "BIG" && sserviceTestCondition.ENDIAN != "LITTLE")
                                        {
                                            sserviceTestCondition.ENDIAN = serviceTestVersion.Endian;
                                        }
                                    }
                                    catch
                                    {
                                        sserviceTestCondition.ENDIAN = serviceTestVersion.Endian;
                                    }
                                    // Every other condition attribute, from name through
                                    // Description, is required.
                                    sserviceTestCondition.Name = thirdElement.Attribute("name").Value.ToString();
                                    sserviceTestCondition.Key = thirdElement.Attribute("key").Value.ToString();
                                    sserviceTestCondition.Readby = thirdElement.Attribute("readby").Value.ToString();
                                    sserviceTestCondition.LID = thirdElement.Attribute("LID").Value.ToString();
                                    sserviceTestCondition.Flag = thirdElement.Attribute("flag").Value.ToString();
                                    sserviceTestCondition.StartBit = thirdElement.Attribute("startBit").Value.ToString();
                                    sserviceTestCondition.EndBit = thirdElement.Attribute("endBit").Value.ToString();
                                    sserviceTestCondition.Unit = thirdElement.Attribute("unit").Value.ToString();
                                    sserviceTestCondition.Factor = thirdElement.Attribute("factor").Value.ToString();
                                    sserviceTestCondition.Offset = thirdElement.Attribute("offset").Value.ToString();
                                    sserviceTestCondition.DataType = thirdElement.Attribute("dataType").Value.ToString();
                                    sserviceTestCondition.MinValue = thirdElement.Attribute("MINVALUE").Value.ToString();
                                    sserviceTestCondition.MaxValue = thirdElement.Attribute("MAXVALUE").Value.ToString();
                                    sserviceTestCondition.LimitValue = thirdElement.Attribute("LIMITVALUE").Value.ToString();
                                    sserviceTestCondition.ParameterMemorySize = thirdElement.Attribute("ParameterMemorySize").Value.ToString();
                                    sserviceTestCondition.Description = thirdElement.Attribute("Description").Value.ToString();
                                    sserviceTestItem.ServiceTestCondition.Add(sserviceTestCondition);
                                }
                                else if (thirdElement.Name == "output")
                                {
                                    // An output reads only name, LIMITVALUE and Description, and
                                    // all three are required.
                                    ServiceTest_Result sserviceTestResult = new ServiceTest_Result();
                                    sserviceTestResult.Name = thirdElement.Attribute("name").Value.ToString();
                                    sserviceTestResult.LimitValue = thirdElement.Attribute("LIMITVALUE").Value.ToString();
                                    sserviceTestResult.Description = thirdElement.Attribute("Description").Value.ToString();
                                    sserviceTestItem.ServiceTestResult.Add(sserviceTestResult);
                                }
                                else if (thirdElement.Name == "ConditionCheck")
                                {
                                    // A ConditionCheck reads only Status, LIMITVALUE and
                                    // Description, and all three are required.
                                    ServiceTest_ConditionCheck sserviceTestCondition = new ServiceTest_ConditionCheck();
                                    sserviceTestCondition.Status = thirdElement.Attribute("Status").Value.ToString();
                                    sserviceTestCondition.LimitValue = thirdElement.Attribute("LIMITVALUE").Value.ToString();
                                    sserviceTestCondition.Description = thirdElement.Attribute("Description").Value.ToString();
                                    sserviceTestItem.ServiceTestConditionCheck.Add(sserviceTestCondition);
                                }
                                else if (thirdElement.Name == "para")
                                {
                                    // A para element mixes formats: ENDIAN is an attribute with
                                    // the usual fallback, while every other value is a child
                                    // element.
                                    ServiceTest_Parameters parameters = new ServiceTest_Parameters();
                                    try
                                    {
                                        parameters.ENDIAN = thirdElement.Attribute("ENDIAN").Value.ToString();
                                        if (parameters.ENDIAN != "BIG" && parameters.ENDIAN != "LITTLE")
                                        {
                                            parameters.ENDIAN = serviceTestVersion.Endian;
                                        }
                                    }
                                    catch
                                    {
                                        parameters.ENDIAN = serviceTestVersion.Endian;
                                    }
                                    // Each value is the child element's text with surrounding
                                    // whitespace trimmed. XElement.Value joins the text of all
                                    // descendants, so a child with nested markup yields its
                                    // combined text. A missing child element throws.
                                    parameters.Readby = thirdElement.Element("readby").Value.ToString().Trim();
                                    parameters.Key = thirdElement.Element("key").Value.ToString().Trim();
                                    parameters.Flag = thirdElement.Element("flag").Value.ToString().Trim();
                                    parameters.Name = thirdElement.Element("name").Value.ToString().Trim();
                                    parameters.Computermethod = thirdElement.Element("COMPUTERMETHOD").Value.ToString().Trim();
                                    parameters.StartBit = thirdElement.Element("startBit").Value.ToString().Trim();
                                    parameters.EndBit = thirdElement.Element("endBit").Value.ToString().Trim();
                                    parameters.Unit = thirdElement.Element("unit").Value.ToString().Trim();
                                    parameters.Description = thirdElement.Element("Description").Value.ToString().Trim();
                                    parameters.MinValue = thirdElement.Element("MINVALUE").Value.ToString().Trim();
                                    parameters.MaxValue = thirdElement.Element("MAXVALUE").Value.ToString().Trim();
                                    parameters.LimitValue = thirdElement.Element("LIMITVALUE").Value.ToString().Trim();
                                    parameters.ParameterMemorySize = thirdElement.Element("ParameterMemorySize").Value.ToString().Trim();
                                    parameters.DataType = thirdElement.Element("dataType").Value.ToString().Trim();
                                    parameters.Numrator = new List<string>();
                                    parameters.Denominator = new List<string>();
                                    // The path COMPU_PARAMS/root/NUMERATOR must exist in full, or
                                    // a null Element call throws. Each child of NUMERATOR adds its
                                    // trimmed text in order, whatever its element name. For
                                    // example, children holding "0" and " 1 " give the list ["0",
                                    // "1"].
                                    IEnumerable<XElement> factorsNumrator = from factorNumrator in thirdElement.Element("COMPU_PARAMS").Element("root").Element("NUMERATOR").Elements()
                                                                            select factorNumrator;
                                    foreach (XElement factorNumrator in factorsNumrator)
                                    {
                                        parameters.Numrator.Add(factorNumrator.Value.ToString().Trim());
                                    }
                                    // DENOMINATOR is read the same way. Its count is not compared
                                    // with NUMERATOR's, so the two lists can differ in length.
                                    IEnumerable<XElement> factorsDenominator = from factorDenominator in thirdElement.Element("COMPU_PARAMS").Element("root").Element("DENOMINATOR").Elements()
                                                                               select factorDenominator;
                                    foreach (XElement factorDenominator in factorsDenominator)
                                    {
                                        parameters.Denominator.Add(factorDenominator.Value.ToString().Trim());
                                    }
                                    sserviceTestItem.ServiceTestParameters.Add(parameters);
                                }
                                else if (thirdElement.Name == "RequestRoutineResult")
                                {
                                    // A RequestRoutineResult reads name, readby, RoutineID, qSCR
                                    // and sSCR, and all five are required; RoutineID is stored as
                                    // RoutineLID.
                                    ServiceTest_RoutResult serviceTestRoutResult = new ServiceTest_RoutResult();
                                    serviceTestRoutResult.Name = thirdElement.Attribute("name").Value.ToString();
                                    serviceTestRoutResult.Readby = thirdElement.Attribute("readby").Value.ToString();
                                    serviceTestRoutResult.RoutineLID = thirdElement.Attribute("RoutineID").Value.ToString();
                                    serviceTestRoutResult.QSCR = thirdElement.Attribute("qSCR").Value.ToString();
                                    serviceTestRoutResult.SSCR = thirdElement.Attribute("sSCR").Value.ToString();
                                    sserviceTestItem.ServiceTestRoutResult.Add(serviceTestRoutResult);
                                }
                            }
                            // The item is added only after all of its children are read, so an
                            // exception inside an item leaves it out of the group.
                            serviceTestGroupBean.ServiceTestItem.Add(sserviceTestItem);
                        }
                    }
                    // Groups are appended in document order, which gives the k index that
                    // setAnalyseConfig uses.
                    serviceTestVersion.ServiceTestGroup.Add(serviceTestGroupBean);
                }
                // Versions are appended in document order, which gives the j index that
                // setAnalyseConfig uses.
                ParseServiceTest.ServiceTestVersion.Add(serviceTestVersion);
            }
            // Reached only when nothing threw, so 0 is the only code this method returns.
            int iResult = 0;
            return iResult;
        }

        /// <summary>
        /// This rewrites group names and texts, along with condition, output, check and parameter
        /// descriptions, from ParseServiceTestW into the file at Path. All other values are left as
        /// they are in the file. It returns 0, -1 when a file read encrypted cannot be encrypted
        /// again, and other failures throw.
        /// </summary>
        public virtual int setAnalyseConfig(string Path, ParseServiceTest ParseServiceTestW, List<ServiceTest_Condition> ConditionParasW, List<ServiceTest_Result> ResultParasW, List<ServiceTest_Parameters> ParasW)
        {
            ParseServiceTest ParseServiceTest = new ParseServiceTest();
            ParseServiceTest.ServiceTestVersion = new List<ServiceTest_Version>();

            XDocument xDocument = new XDocument();
            // The flag is kept because it decides at the end whether the edited document is
            // encrypted again before it is saved.
            bool bok = DiagXMLDecrypt.XMLDecrypt(Path, ref xDocument);
            if (!bok)
            {
                xDocument = XDocument.Load(Path);
            }
            // Same root rule as the load. The walk must visit elements in the same order and with
            // the same name filters as LoadAnalyseConfig for the positional indexes to line up.
            IEnumerable<XElement> firstElements = from item in xDocument.Element("diagsmart").Elements()
                                                  select item;
            // j is the position of the current version in ParseServiceTestW.ServiceTestVersion and
            // advances once per child of diagsmart.
            int j = 0;
            foreach (XElement firstElement in firstElements)
            {
                ServiceTest_Version serviceTestVersion = new ServiceTest_Version();
                // Version attributes are still required here, so a file that fails this read also
                // fails to save, but none of them is written back. Length is not read here, so its
                // absence causes no error.
                serviceTestVersion.Version = firstElement.Attribute("version").Value.ToString();
                serviceTestVersion.Name = firstElement.Attribute("name").Value.ToString();
                serviceTestVersion.Readby = firstElement.Attribute("readby").Value.ToString();
                serviceTestVersion.Flag = firstElement.Attribute("FLAG").Value.ToString();
                serviceTestVersion.ConvertMethod = firstElement.Attribute("ConvertMethod").Value.ToString();
                serviceTestVersion.Endian = firstElement.Attribute("ENDIAN").Value.ToString();
                serviceTestVersion.Endian4Flag = firstElement.Attribute("ENDIAN4FLAG").Value.ToString();
                serviceTestVersion.Endian4IoControl = firstElement.Attribute("ENDIAN4IOCONTROLL").Value.ToString();
                serviceTestVersion.A2LPath = firstElement.Attribute("A2LPath").Value.ToString();
                serviceTestVersion.EOLPath = firstElement.Attribute("EOLPath").Value.ToString();

                serviceTestVersion.ServiceTestGroup = new List<ServiceTest_Group>();
                IEnumerable<XElement> serviceTestGroups = from serviceTestGroup in firstElement.Elements()
                                                          select serviceTestGroup;

                serviceTestVersion.ServiceTestGroup = new List<ServiceTest_Group>();
                // k is the group position inside the current version and starts again at 0 for
                // each version.
                int k = 0;
                foreach (XElement serviceTestGroup in serviceTestGroups)
                {
                    ServiceTest_Group serviceTestGroupBean = new ServiceTest_Group();
                    // Each group value is read before it is overwritten, so the bean keeps the
                    // file's previous text.
                    serviceTestGroupBean.Name = serviceTestGroup.Attribute("name").Value.ToString();
                    // The group name is replaced with the model's value at the same position. For
                    // example, the third group of the second version takes
                    // ServiceTestVersion[1].ServiceTestGroup[2].Name. If the model has fewer
                    // entries, the indexer throws ArgumentOutOfRangeException, and a null value
                    // throws on ToString. Either way no save happens.
                    serviceTestGroup.Attribute("name").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].Name.ToString();
                    // Key, SCRType, RoutineID, InjComp and InjChar are read but never written
                    // back, so they keep whatever the file holds.
                    serviceTestGroupBean.Key = serviceTestGroup.Attribute("key").Value.ToString();
                    serviceTestGroupBean.ScrType = serviceTestGroup.Attribute("SCRType").Value.ToString();
                    serviceTestGroupBean.RoutineID = serviceTestGroup.Attribute("RoutineID").Value.ToString();
                    serviceTestGroupBean.InjComp = serviceTestGroup.Attribute("InjComp").Value.ToString();
                    serviceTestGroupBean.InjChar = serviceTestGroup.Attribute("InjChar").Value.ToString();
                    serviceTestGroupBean.Hint0 = serviceTestGroup.Attribute("Hint0").Value.ToString();
                    // Hint0 through Hint5 are each copied from the model group at the same
                    // position.
                    serviceTestGroup.Attribute("Hint0").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].Hint0.ToString();
                    serviceTestGroupBean.Hint1 = serviceTestGroup.Attribute("Hint1").Value.ToString();
                    serviceTestGroup.Attribute("Hint1").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].Hint1.ToString();
                    serviceTestGroupBean.Hint2 = serviceTestGroup.Attribute("Hint2").Value.ToString();
                    serviceTestGroup.Attribute("Hint2").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].Hint2.ToString();
                    serviceTestGroupBean.Hint3 = serviceTestGroup.Attribute("Hint3").Value.ToString();
                    serviceTestGroup.Attribute("Hint3").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].Hint3.ToString();
                    serviceTestGroupBean.Hint4 = serviceTestGroup.Attribute("Hint4").Value.ToString();
                    serviceTestGroup.Attribute("Hint4").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].Hint4.ToString();
                    serviceTestGroupBean.Hint5 = serviceTestGroup.Attribute("Hint5").Value.ToString();
                    serviceTestGroup.Attribute("Hint5").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].Hint5.ToString();
                    serviceTestGroupBean.NotActive = serviceTestGroup.Attribute("NotActive").Value.ToString();
                    // NotActive, TestEnd and the condition-meet texts are overwritten like the
                    // hints. Role is neither read nor written here.
                    serviceTestGroup.Attribute("NotActive").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].NotActive.ToString();
                    serviceTestGroupBean.TestEnd = serviceTestGroup.Attribute("TestEnd").Value.ToString();
                    serviceTestGroup.Attribute("TestEnd").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].TestEnd.ToString();
                    serviceTestGroupBean.TestConditonNotMeet = serviceTestGroup.Attribute("TestConditonNotMeet").Value.ToString();
                    serviceTestGroup.Attribute("TestConditonNotMeet").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].TestConditonNotMeet.ToString();
                    serviceTestGroupBean.TestConditonMeet = serviceTestGroup.Attribute("TestConditonMeet").Value.ToString();
                    serviceTestGroup.Attribute("TestConditonMeet").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].TestConditonMeet.ToString();
                    serviceTestGroupBean.SpeedShow = serviceTestGroup.Attribute("SpeedShow").Value.ToString();
                    // SpeedShow, MeanSpeedShow, TestConditonJudge, StartIns1 and StartIns2
                    // complete the set of group attributes taken from the model.
                    serviceTestGroup.Attribute("SpeedShow").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].SpeedShow.ToString();
                    serviceTestGroupBean.MeanSpeedShow = serviceTestGroup.Attribute("MeanSpeedShow").Value.ToString();
                    serviceTestGroup.Attribute("MeanSpeedShow").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].MeanSpeedShow.ToString();
                    serviceTestGroupBean.TestConditonJudge = serviceTestGroup.Attribute("TestConditonJudge").Value.ToString();
                    serviceTestGroup.Attribute("TestConditonJudge").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].TestConditonJudge.ToString();
                    serviceTestGroupBean.StartIns1 = serviceTestGroup.Attribute("StartIns1").Value.ToString();
                    serviceTestGroup.Attribute("StartIns1").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].StartIns1.ToString();
                    serviceTestGroupBean.StartIns2 = serviceTestGroup.Attribute("StartIns2").Value.ToString();
                    serviceTestGroup.Attribute("StartIns2").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].StartIns2.ToString();

                    serviceTestGroupBean.ServiceTestTimeCali = new List<ServiceTest_TimeCali>();
                    serviceTestGroupBean.ServiceTestItem = new List<ServiceTest_Item>();
                    IEnumerable<XElement> secondElements = from serviceTestItem in serviceTestGroup.Elements()
                                                           select serviceTestItem;
                    // x counts calibrations and y counts items only, each from 0 per group. For
                    // example, children TimeCali, Item, TimeCali, Item map the two items to
                    // ServiceTestItem[0] and [1]. This matches LoadAnalyseConfig, which keeps the
                    // two kinds in separate lists.
                    int x = 0;
                    int y = 0;
                    foreach (XElement secondElement in secondElements)
                    {
                        // Calibrations are read to keep the same required-attribute checks as the
                        // load, but nothing in them is written. Their ENDIAN is not read here.
                        if (secondElement.Name == "ServiceTestTimeCali")
                        {
                            sserviceTestTimeCali = new ServiceTest_TimeCali();
                            sserviceTestTimeCali.Name = secondElement.Attribute("name").Value.ToString();
                            sserviceTestTimeCali.Key = secondElement.Attribute("key").Value.ToString();
                            sserviceTestTimeCali.ParameterType = secondElement.Attribute("ParameterType").Value.ToString();
                            sserviceTestTimeCali.Flag = secondElement.Attribute("flag").Value.ToString();
                            sserviceTestTimeCali.ParameterMemorySize = secondElement.Attribute("MemorySize").Value.ToString();
                            sserviceTestTimeCali.ParameterConvertType = secondElement.Attribute("ConvertType").Value.ToString();
                            sserviceTestTimeCali.ParameterDefaultValue = secondElement.Attribute("defaultValue").Value.ToString();
                            sserviceTestTimeCali.FlagType = secondElement.Attribute("flagType").Value.ToString();
                            sserviceTestTimeCali.ParameterFactor = secondElement.Attribute("factor").Value.ToString();
                            sserviceTestTimeCali.ParameterOffset = secondElement.Attribute("offset").Value.ToString();
                            sserviceTestTimeCali.ParameterValue = secondElement.Attribute("value").Value.ToString();
                            sserviceTestTimeCali.ParameterOffset1 = secondElement.Attribute("offset1").Value.ToString();
                            sserviceTestTimeCali.ParameterFactor1 = secondElement.Attribute("factor1").Value.ToString();
                            sserviceTestTimeCali.ParameterDataType1 = secondElement.Attribute("dataType1").Value.ToString();
                            sserviceTestTimeCali.ParameterValue1 = secondElement.Attribute("value1").Value.ToString();
                            sserviceTestTimeCali.Parameter_record = secondElement.Attribute("record").Value.ToString();
                            sserviceTestTimeCali.ParameterEOL = secondElement.Attribute("EOL").Value.ToString();
                            sserviceTestTimeCali.ParameterUnit = secondElement.Attribute("unit").Value.ToString();
                            sserviceTestTimeCali.ParameterLength = secondElement.Attribute("length").Value.ToString();
                            sserviceTestTimeCali.ParameterDataType = secondElement.Attribute("dataType").Value.ToString();
                            sserviceTestTimeCali.ParameterDescription = secondElement.Attribute("description").Value.ToString();
                            sserviceTestTimeCali.BlockSize = secondElement.Attribute("BlockSize").Value.ToString();
                            sserviceTestTimeCali.ParameterImage = secondElement.Attribute("image").Value.ToString();
                            serviceTestGroupBean.ServiceTestTimeCali.Add(sserviceTestTimeCali);
                            x++;
                        }
                        else if (secondElement.Name == "ServiceTestItem")
                        {
                            // Item attributes are read but not written. Only descriptions inside
                            // the item's children change.
                            sserviceTestItem = new ServiceTest_Item();
                            sserviceTestItem.Name = secondElement.Attribute("name").Value.ToString();
                            sserviceTestItem.Flag = secondElement.Attribute("flag").Value.ToString();
                            sserviceTestItem.Flag4Cyl = secondElement.Attribute("flag4").Value.ToString();
                            sserviceTestItem.Flag6Cyl = secondElement.Attribute("flag6").Value.ToString();
                            sserviceTestItem.ServiceTestCondition = new List<ServiceTest_Condition>();
                            sserviceTestItem.ServiceTestResult = new List<ServiceTest_Result>();
                            sserviceTestItem.ServiceTestParameters = new List<ServiceTest_Parameters>();
                            sserviceTestItem.ServiceTestConditionCheck = new List<ServiceTest_ConditionCheck>();
                            sserviceTestItem.ServiceTestRoutResult = new List<ServiceTest_RoutResult>();

                            IEnumerable<XElement> thirdElements = from subsserviceTestItem in secondElement.Elements()
                                                                  select subsserviceTestItem;
                            // Each child kind has its own counter, reset for every item. For
                            // example, children Condition, output, Condition, para use condition
                            // 0, output 0, condition 1 and parameter 0.
                            int conditionnum = 0;
                            int outputnum = 0;
                            int conditionchecknum = 0;
                            int parameternum = 0;
                            int RoutResultnum = 0;
                            foreach (XElement thirdElement in thirdElements)
                            {
                                if (thirdElement.Name == "Condition")
                                {
                                    // ENDIAN is not read for conditions here, so its value and
                                    // presence have no effect on the save.
                                    ServiceTest_Condition sserviceTestCondition = new ServiceTest_Condition();
                                    sserviceTestCondition.Name = thirdElement.Attribute("name").Value.ToString();
                                    sserviceTestCondition.Key = thirdElement.Attribute("key").Value.ToString();
                                    sserviceTestCondition.Readby = thirdElement.Attribute("readby").Value.ToString();
                                    sserviceTestCondition.LID = thirdElement.Attribute("LID").Value.ToString();
                                    sserviceTestCondition.Flag = thirdElement.Attribute("flag").Value.ToString();
                                    sserviceTestCondition.StartBit = thirdElement.Attribute("startBit").Value.ToString();
                                    sserviceTestCondition.EndBit = thirdElement.Attribute("endBit").Value.ToString();
                                    sserviceTestCondition.Unit = thirdElement.Attribute("unit").Value.ToString();
                                    sserviceTestCondition.Factor = thirdElement.Attribute("factor").Value.ToString();
                                    sserviceTestCondition.Offset = thirdElement.Attribute("offset").Value.ToString();
                                    sserviceTestCondition.DataType = thirdElement.Attribute("dataType").Value.ToString();
                                    sserviceTestCondition.MinValue = thirdElement.Attribute("MINVALUE").Value.ToString();
                                    sserviceTestCondition.MaxValue = thirdElement.Attribute("MAXVALUE").Value.ToString();
                                    sserviceTestCondition.LimitValue = thirdElement.Attribute("LIMITVALUE").Value.ToString();
                                    sserviceTestCondition.ParameterMemorySize = thirdElement.Attribute("ParameterMemorySize").Value.ToString();
                                    sserviceTestCondition.Description = thirdElement.Attribute("Description").Value.ToString();
                                    // Only the condition's Description attribute is replaced. The
                                    // walk changes attribute and text values but never adds or
                                    // removes elements, so the lazy Elements sequences being
                                    // enumerated keep the same members.
                                    thirdElement.Attribute("Description").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].ServiceTestItem[y].ServiceTestCondition[conditionnum].Description.ToString();
                                    sserviceTestItem.ServiceTestCondition.Add(sserviceTestCondition);
                                    conditionnum++;
                                }
                                else if (thirdElement.Name == "output")
                                {
                                    ServiceTest_Result sserviceTestResult = new ServiceTest_Result();
                                    sserviceTestResult.Name = thirdElement.Attribute("name").Value.ToString();
                                    sserviceTestResult.LimitValue = thirdElement.Attribute("LIMITVALUE").Value.ToString();
                                    sserviceTestResult.Description = thirdElement.Attribute("Description").Value.ToString();
                                    // Only an output's Description is replaced, using the output
                                    // counter rather than the condition counter.
                                    thirdElement.Attribute("Description").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].ServiceTestItem[y].ServiceTestResult[outputnum].Description.ToString();
                                    sserviceTestItem.ServiceTestResult.Add(sserviceTestResult);
                                    outputnum++;
                                }
                                else if (thirdElement.Name == "ConditionCheck")
                                {
                                    ServiceTest_ConditionCheck sserviceTestCondition = new ServiceTest_ConditionCheck();
                                    sserviceTestCondition.Status = thirdElement.Attribute("Status").Value.ToString();
                                    sserviceTestCondition.LimitValue = thirdElement.Attribute("LIMITVALUE").Value.ToString();
                                    sserviceTestCondition.Description = thirdElement.Attribute("Description").Value.ToString();
                                    // Only a check's Description is replaced, taken from
                                    // ServiceTestConditionCheck at the check counter's position.
                                    thirdElement.Attribute("Description").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].ServiceTestItem[y].ServiceTestConditionCheck[conditionchecknum].Description.ToString();
                                    sserviceTestItem.ServiceTestConditionCheck.Add(sserviceTestCondition);
                                    conditionchecknum++;
                                }
                                else if (thirdElement.Name == "para")
                                {
                                    ServiceTest_Parameters parameters = new ServiceTest_Parameters();
                                    // Parameter values are read from child elements exactly as in
                                    // the load, so a para missing any of them throws before
                                    // anything is saved.
                                    parameters.Readby = thirdElement.Element("readby").Value.ToString().Trim();
                                    parameters.Key = thirdElement.Element("key").Value.ToString().Trim();
                                    parameters.Flag = thirdElement.Element("flag").Value.ToString().Trim();
                                    parameters.Name = thirdElement.Element("name").Value.ToString().Trim();
                                    parameters.Computermethod = thirdElement.Element("COMPUTERMETHOD").Value.ToString().Trim();
                                    parameters.StartBit = thirdElement.Element("startBit").Value.ToString().Trim();
                                    parameters.EndBit = thirdElement.Element("endBit").Value.ToString().Trim();
                                    parameters.Unit = thirdElement.Element("unit").Value.ToString().Trim();
                                    parameters.Description = thirdElement.Element("Description").Value.ToString().Trim();
                                    // Setting XElement.Value replaces all content of the
                                    // Description element with one text node. The model's text is
                                    // written untrimmed, while the load trims it, so writing back
                                    // an unchanged loaded model turns " Speed " into "Speed".
                                    thirdElement.Element("Description").Value = ParseServiceTestW.ServiceTestVersion[j].ServiceTestGroup[k].ServiceTestItem[y].ServiceTestParameters[parameternum].Description.ToString();
                                    parameters.MinValue = thirdElement.Element("MINVALUE").Value.ToString().Trim();
                                    parameters.MaxValue = thirdElement.Element("MAXVALUE").Value.ToString().Trim();
                                    parameters.LimitValue = thirdElement.Element("LIMITVALUE").Value.ToString().Trim();
                                    parameters.ParameterMemorySize = thirdElement.Element("ParameterMemorySize").Value.ToString().Trim();
                                    parameters.DataType = thirdElement.Element("dataType").Value.ToString().Trim();
                                    parameters.Numrator = new List<string>();
                                    parameters.Denominator = new List<string>();
                                    // The numerator and denominator paths must still exist even
                                    // though their values are only read here.
                                    IEnumerable<XElement> factorsNumrator = from factorNumrator in thirdElement.Element("COMPU_PARAMS").Element("root").Element("NUMERATOR").Elements()
                                                                            select factorNumrator;
                                    foreach (XElement factorNumrator in factorsNumrator)
                                    {
                                        parameters.Numrator.Add(factorNumrator.Value.ToString().Trim());
                                    }
                                    IEnumerable<XElement> factorsDenominator = from factorDenominator in thirdElement.Element("COMPU_PARAMS").Element("root").Element("DENOMINATOR").Elements()
                                                                               select factorDenominator;
                                    foreach (XElement factorDenominator in factorsDenominator)
                                    {
                                        parameters.Denominator.Add(factorDenominator.Value.ToString().Trim());
                                    }
                                    sserviceTestItem.ServiceTestParameters.Add(parameters);
                                    parameternum++;
                                }
                                else if (thirdElement.Name == "RequestRoutineResult")
                                {
                                    // Routine results are read and counted but never written back.
                                    ServiceTest_RoutResult serviceTestRoutResult = new ServiceTest_RoutResult();
                                    serviceTestRoutResult.Name = thirdElement.Attribute("name").Value.ToString();
                                    serviceTestRoutResult.Readby = thirdElement.Attribute("readby").Value.ToString();
                                    serviceTestRoutResult.RoutineLID = thirdElement.Attribute("RoutineID").Value.ToString();
                                    serviceTestRoutResult.QSCR = thirdElement.Attribute("qSCR").Value.ToString();
                                    serviceTestRoutResult.SSCR = thirdElement.Attribute("sSCR").Value.ToString();
                                    sserviceTestItem.ServiceTestRoutResult.Add(serviceTestRoutResult);
                                    RoutResultnum++;
                                }
                            }
                            // y advances only after a complete item, keeping the next item aligned
                            // with ServiceTestItem[y].
                            serviceTestGroupBean.ServiceTestItem.Add(sserviceTestItem);
                            y++;
                        }
                    }
                    serviceTestVersion.ServiceTestGroup.Add(serviceTestGroupBean);
                    // k advances after each group so the next group uses the next model group.
                    k++;
                }
                ParseServiceTest.ServiceTestVersion.Add(serviceTestVersion);
                // j advances after each version so the next version uses the next model version.
                j++;
            }
            // Saving happens only after every group and item has been walked. An exception
            // anywhere above leaves the file on disk untouched. A file that was read encrypted is
            // encrypted again, and -1 is returned when that fails.
            if (bok && !DiagXMLDecrypt.XMLEncrypt(xDocument, ref xDocument))
            {
                return -1;
            }
            // The whole document overwrites the file at Path, either re-encrypted or plain
            // depending on how it was read. Values not replaced above are written back as they
            // were read.
            xDocument.Save(Path);
            // 0 means every position matched and the file was written.
            int iResult = 0;
            return iResult;
        }
    }
}
