/*
 * Loads the self-learning configuration XML into a list of SelfLearningVersion objects.
 * LoadAnalyseConfig first asks DiagXMLDecrypt for the document and falls back to XDocument.Load
 * when that call returns false. It then treats every child of the diagsmart root as a version and
 * every child of a version as a module. Within a module it dispatches on the element names BtnCmd,
 * Display and Prompt, and hands each parameter or message node to a private helper that builds the
 * list through an out argument. All attributes and elements it reads are required: a missing one
 * makes .Value throw NullReferenceException, which propagates to the caller.
 */
using DiagEncrypt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DiagnosisFile_XML.XML_SelfLearning
{
    /// <summary>
    /// Owner of the parsed configuration; SelfLearningVersions is null until LoadAnalyseConfig
    /// runs.
    /// </summary>
    public class SelfLearningController
    {
        private List<SelfLearningVersion> selfLearningVersions;

        public List<SelfLearningVersion> SelfLearningVersions
        {
            get { return selfLearningVersions; }
            set { selfLearningVersions = value; }
        }

        /// <summary>
        /// Returns 0 whenever parsing finishes; every failure surfaces as an exception instead of a
        /// return code. Virtual so a subclass can replace the loading.
        /// </summary>
        public virtual int LoadAnalyseConfig(String Path)
        {
            XDocument xDoc = new XDocument();
            // XMLDecrypt fills xDoc through ref; when it returns false, the same path is parsed as
            // an ordinary XML file instead.
            if (!DiagXMLDecrypt.XMLDecrypt(Path, ref xDoc))
            {
                xDoc = XDocument.Load(Path);
            }
            // Root must be named diagsmart, otherwise Element returns null and the Elements call
            // throws; children of the root are not filtered by name.
            var versions = from item in xDoc.Element("diagsmart").Elements() select item;
            // The old list is replaced before parsing, so an exception part way through leaves
            // only the versions and modules read so far.
            SelfLearningVersions = new List<SelfLearningVersion>();
            foreach (XElement version in versions)
            {
                SelfLearningVersion selfLearningVersion = new SelfLearningVersion();
                selfLearningVersion.SelfLearnings = new List<SelfLearning>();

                selfLearningVersion.Version = version.Attribute("version").Value.ToString();
                // Attribute names are case sensitive and mixed in style: most are capitalised, but
                // the flag type is read from "flagType" and ENDIANFlag from "ENDIAN4FLAG".
                selfLearningVersion.Calibrationtype = version.Attribute("CalibrationType").Value.ToString();
                selfLearningVersion.Uploadpath = version.Attribute("UpLoadPath").Value.ToString();              
                selfLearningVersion.Length = version.Attribute("Length").Value.ToString();
                selfLearningVersion.FLAG = version.Attribute("FLAG").Value.ToString();
                selfLearningVersion.DataType = version.Attribute("DataType").Value.ToString();
                selfLearningVersion.ECUType = version.Attribute("ECUType").Value.ToString();
                selfLearningVersion.FLAGType = version.Attribute("flagType").Value.ToString();
                selfLearningVersion.ConvertMethod = version.Attribute("ConvertMethod").Value.ToString();
                selfLearningVersion.ENDIAN = version.Attribute("ENDIAN").Value.ToString();
                selfLearningVersion.ENDIANFlag = version.Attribute("ENDIAN4FLAG").Value.ToString();
                selfLearningVersion.A2LPath = version.Attribute("A2LPath").Value.ToString();
                selfLearningVersion.EOLPath = version.Attribute("EOLPath").Value.ToString();

                // Every child of a version becomes a SelfLearning regardless of its element name,
                // so each must carry all six attributes read below.
                var selfLearns = from selfLearn in version.Elements() select selfLearn;
                foreach(XElement selfLearn in selfLearns)
                {
                    SelfLearning selfLearnning = new SelfLearning();
                    selfLearnning.Module = selfLearn.Attribute("module").Value.ToString();
                    selfLearnning.StartBtnCmd = selfLearn.Attribute("StartBtnCmd").Value.ToString(); 
                    selfLearnning.ContinueBtnCmd = selfLearn.Attribute("ContinueBtnCmd").Value.ToString();
                    selfLearnning.StopBtnCmd = selfLearn.Attribute("StopBtnCmd").Value.ToString();
                    selfLearnning.SaveBtnCmd = selfLearn.Attribute("SaveBtnCmd").Value.ToString();
                    selfLearnning.Icon = selfLearn.Attribute("Icon").Value.ToString();

                    var functions = from function in selfLearn.Elements() select function;
                    // Children other than BtnCmd, Display and Prompt are skipped without error.
                    foreach (XElement function in functions)
                    {
                        if (function.Name == "BtnCmd")
                        {
                            var cmds = from cmd in function.Elements() select cmd;
                            // Each BtnCmd child sets one stage by name; unknown names are ignored,
                            // and a repeated name overwrites the earlier stage, so the last one
                            // wins.
                            foreach (XElement cmd in cmds)
                            {
                                if (cmd.Name == "Initial")
                                {
                                    selfLearnning.InitialSelfLearn = new InitialSelfLearning();
                                    List<CalParameter> Parameters = new List<CalParameter>();
                                    // Stage parameters come from a Parameters child whose
                                    // Parameter entries hold their fields as attributes, unlike
                                    // the element-based helpers used for Save, Display and Prompt.
                                    getCalParametersFromAttribute(cmd, out Parameters);
                                    selfLearnning.InitialSelfLearn.CalParameters = Parameters;
                                }
                                else if (cmd.Name == "Start")
                                {
                                    selfLearnning.StartSelfLearn = new StartSelfLearning();
                                    List<CalParameter> Parameters = new List<CalParameter>();
                                    getCalParametersFromAttribute(cmd, out Parameters);
                                    selfLearnning.StartSelfLearn.CalParameters = Parameters;
                                }
                                else if (cmd.Name == "Continue")
                                {
                                    selfLearnning.Continue = new ContinueSelfLearning();
                                    List<CalParameter> Parameters = new List<CalParameter>();
                                    getCalParametersFromAttribute(cmd, out Parameters);
                                    selfLearnning.Continue.CalParameters = Parameters;
                                }
                                else if (cmd.Name == "Stop")
                                {
                                    selfLearnning.StopSelfLearn = new StopSelfLearning();
                                    List<CalParameter> Parameters = new List<CalParameter>();
                                    getCalParametersFromAttribute(cmd, out Parameters);
                                    selfLearnning.StopSelfLearn.CalParameters = Parameters;
                                }
                                else if (cmd.Name == "Save")
                                {
                                    selfLearnning.SaveSelfLearn = new SaveSelfLearning();
                                    // Seven Save attributes are read for every type, even those
                                    // that then carry no parameter lists.
                                    selfLearnning.SaveSelfLearn.Type = cmd.Attribute("type").Value;
                                    selfLearnning.SaveSelfLearn.StartAddress = cmd.Attribute("startAddress").Value;
                                    selfLearnning.SaveSelfLearn.UpLoadBlockSize = cmd.Attribute("upLoadBlockSize").Value;
                                    selfLearnning.SaveSelfLearn.DownLoadBlockSize = cmd.Attribute("downLoadBlockSize").Value;
                                    selfLearnning.SaveSelfLearn.RequestLength = cmd.Attribute("requestLength").Value;
                                    selfLearnning.SaveSelfLearn.FileSave = cmd.Attribute("fileSave").Value;
                                    selfLearnning.SaveSelfLearn.RamStartAddress = cmd.Attribute("ramStartAddress").Value;
                                    // Exact, case-sensitive match: type="EOLFlash" fills both
                                    // lists, while "eolflash" or any other value leaves them null.
                                    if (selfLearnning.SaveSelfLearn.Type == "EOLFlash")
                                    {
                                        List<ReadParameter> writePara = new List<ReadParameter>();
                                        // If the ReadParameters child is missing, Element returns
                                        // null and the helper throws when it enumerates it; the
                                        // same holds for WriteParameters below.
                                        getReadParametersFromNode(cmd.Element("ReadParameters"), out writePara);
                                        selfLearnning.SaveSelfLearn.ReadParameters = writePara;

                                        List<CalParameter> Parameters = new List<CalParameter>();
                                        getCalParametersFromNode(cmd.Element("WriteParameters"), out Parameters);
                                        selfLearnning.SaveSelfLearn.CalParameters = Parameters;
                                    }
                                }
                            }
                        }
                        else if (function.Name == "Display")
                        {
                            List<ReadParameter> Parameters = new List<ReadParameter>();
                            getReadParametersFromNode(function.Element("Parameters"), out Parameters);
                            selfLearnning.DisplayParameters = Parameters;
                        }
                        else if (function.Name == "Prompt")
                        {
                            // The Prompt element's Parameters child must have a display attribute;
                            // only the exact text "true" turns controlParaDisplay on, and nothing
                            // here turns it off again.
                            String display = function.Element("Parameters").Attribute("display").Value;
                            if (display == "true")
                            {
                                selfLearnning.controlParaDisplay = true;
                            }
                            List<ReadParameter> Parameters = new List<ReadParameter>();
                            getReadParametersFromNode(function.Element("Parameters"), out Parameters);
                            selfLearnning.ControlParameters = Parameters;
                            
                            List<PromptMsgInfo> prompts = new List<PromptMsgInfo>();
                            getPromptMsgInfoFromNode(function.Element("PromptMessage"), out prompts);
                            selfLearnning.PromptMessage = prompts;
                        }
                    }
                    // The module is added only after all its children have parsed, so a module
                    // that throws never appears in the list.
                    selfLearningVersion.SelfLearnings.Add(selfLearnning);
                }

                SelfLearningVersions.Add(selfLearningVersion);
            }
            return 0;
        }

        /// <summary>
        /// Collects CalParameter entries from every Parameters child of node, skipping other
        /// children and any non-Parameter grandchildren; several Parameters children are merged
        /// into one list in document order. Always returns "success", and the caller ignores it.
        /// </summary>
        private String getCalParametersFromAttribute(XElement node, out List<CalParameter> Parameters)
        {
            Parameters = new List<CalParameter>();
            foreach (XElement parameters in node.Elements())
            {
                if (parameters.Name == "Parameters")
                {
                    foreach (XElement parameter in parameters.Elements())
                    {
                        if (parameter.Name == "Parameter")
                        {
                            CalParameter calParameter = new CalParameter();
                            // All eleven attributes are required; ConvertType and InnerValue are
                            // not read here.
                            calParameter.Name = parameter.Attribute("name").Value.ToString();
                            calParameter.Description = parameter.Attribute("description").Value.ToString();
                            calParameter.FlagType = parameter.Attribute("flagType").Value.ToString();
                            calParameter.Flag = parameter.Attribute("flag").Value.ToString();
                            calParameter.DataType = parameter.Attribute("dataType").Value.ToString();
                            calParameter.DataLength = parameter.Attribute("dataLength").Value.ToString();
                            calParameter.LengthType = parameter.Attribute("lengthType").Value.ToString();
                            calParameter.ConvertMethod = parameter.Attribute("convertMethod").Value.ToString();
                            calParameter.Factor = parameter.Attribute("factor").Value.ToString();
                            calParameter.Offset = parameter.Attribute("offset").Value.ToString();
                            calParameter.Value = parameter.Attribute("value").Value.ToString();
                            Parameters.Add(calParameter);
                        }
                    }
                }
            }
            return "success";
        }

        /// <summary>
        /// Same result as the attribute-based helper, but node itself is the container and each
        /// field is a child element whose text is read with Element.Value.
        /// </summary>
        private String getCalParametersFromNode(XElement node, out List<CalParameter> Parameters)
        {
            Parameters = new List<CalParameter>();
            foreach (XElement parameter in node.Elements())
            {
                if (parameter.Name == "Parameter")
                {
                    CalParameter calParameter = new CalParameter();
                    // Element.Value joins the text of all descendants, so a field element with
                    // nested markup yields the combined text.
                    calParameter.Name = parameter.Element("name").Value.ToString();
                    calParameter.Description = parameter.Element("description").Value.ToString();
                    calParameter.FlagType = parameter.Element("flagType").Value.ToString();
                    calParameter.Flag = parameter.Element("flag").Value.ToString();
                    calParameter.DataType = parameter.Element("dataType").Value.ToString();
                    calParameter.DataLength = parameter.Element("dataLength").Value.ToString();
                    calParameter.LengthType = parameter.Element("lengthType").Value.ToString();
                    calParameter.ConvertMethod = parameter.Element("convertMethod").Value.ToString();
                    calParameter.Factor = parameter.Element("factor").Value.ToString();
                    calParameter.Offset = parameter.Element("offset").Value.ToString();
                    calParameter.Value = parameter.Element("value").Value.ToString();
                    Parameters.Add(calParameter); 
                }
            }
            return "success";
        }

        /// <summary>
        /// Builds ReadParameter entries from the Parameter children of node, ignoring other
        /// children. A null node throws, and so does a missing field element, including unit.
        /// </summary>
        private String getReadParametersFromNode(XElement node, out List<ReadParameter> Parameters)
        {
            Parameters = new List<ReadParameter>();
            foreach (XElement parameter in node.Elements())
            {
                if (parameter.Name == "Parameter")
                {
                    ReadParameter readParameter = new ReadParameter();
                    readParameter.Name = parameter.Element("name").Value.ToString();
                    readParameter.Description = parameter.Element("description").Value.ToString();
                    readParameter.FlagType = parameter.Element("flagType").Value.ToString();
                    readParameter.Flag = parameter.Element("flag").Value.ToString();
                    readParameter.DataType = parameter.Element("dataType").Value.ToString();
                    readParameter.DataLength = parameter.Element("dataLength").Value.ToString();
                    readParameter.LengthType = parameter.Element("lengthType").Value.ToString();
                    readParameter.ConvertMethod = parameter.Element("convertMethod").Value.ToString();
                    readParameter.Factor = parameter.Element("factor").Value.ToString();
                    readParameter.Offset = parameter.Element("offset").Value.ToString();
                    readParameter.Unit = parameter.Element("unit").Value.ToString();
                    Parameters.Add(readParameter);
                    
                    
                }
            }
            return "success";
        }

        /// <summary>
        /// Reads each Message child of node into a PromptMsgInfo, in document order; other children
        /// are ignored, and any missing field element throws.
        /// </summary>
        private String getPromptMsgInfoFromNode(XElement node, out List<PromptMsgInfo> promptMsgs)
        {
            promptMsgs = new List<PromptMsgInfo>();
            foreach (XElement promptMsg in node.Elements())
            {
                if (promptMsg.Name == "Message")
                {
                    PromptMsgInfo promptMsgInfo = new PromptMsgInfo();
                    promptMsgInfo.st = promptMsg.Element("st").Value.ToString();
                    String state = promptMsg.Element("LockDisp").Value.ToString();
                    // LockDisp becomes true only for the exact text "true"; any other text,
                    // including "True", gives false.
                    if (state == "true")
                        promptMsgInfo.LockDisp = true;
                    else
                        promptMsgInfo.LockDisp = false;
                    // The element named btn is stored in enableBtn, and btnCmd, display and
                    // description are kept as raw text.
                    promptMsgInfo.enableBtn = promptMsg.Element("btn").Value.ToString();
                    promptMsgInfo.btnCmd = promptMsg.Element("btnCmd").Value.ToString();
                    promptMsgInfo.display = promptMsg.Element("display").Value.ToString();
                    promptMsgInfo.description = promptMsg.Element("description").Value.ToString();
                    promptMsgs.Add(promptMsgInfo);
                }
            }
            return "success";
        }
    }
}
