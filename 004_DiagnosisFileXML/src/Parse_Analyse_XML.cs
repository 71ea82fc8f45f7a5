/*
 * Loads diagnosis description XML files into model objects and writes edited text fields back into
 * them. The files cover ECU information, fault codes with freeze frames, IO control groups,
 * protocol fault-code settings and data-flow parameters. Every file-based method first asks
 * DiagEncrypt to decrypt the path, falls back to a plain XDocument.Load, and then walks fixed
 * element and attribute names, so a missing required node ends the call with 4 instead of 0. The
 * set methods pair each file element with the supplied model object by position, so that object
 * must list versions and entries in the file's own document order, as the matching Parse method
 * builds them. The methods share no fields, and ParseDataFlow reads through the IDataAccess layer
 * instead of XDocument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ZENLELIX.Model;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support.DataFlow;
using VelmeFen.Redevelopment.BusinessLayer.File;
using VelmeFen.Redevelopment.DataAccessLayer;
using System.Xml.XPath;
using System.Windows.Forms;

namespace  DiagnosisFile_XML
{
    /// <summary>
    /// Holds no state of its own, so calls are independent and may run in any order; each reads the
    /// file again from the given path.
    /// </summary>
    public  class Parse_Analyse_XML : ParseXML
    {
        /// <summary>
        /// Builds a ZENLELIX_Parse_Infor with one entry per child of ECUInfo, each holding that
        /// version's parameter list, and returns 0, or returns 4 on any exception.
        /// </summary>
        public int ParseInfor(string path, ref ZENLELIX_Parse_Infor ParseInfor)
        {
            try
            {
                // The ref argument is replaced before any parsing, so on failure the caller keeps
                // a partly filled object holding the versions and parameters read before the
                // failing node.
                ParseInfor = new ZENLELIX_Parse_Infor();
                ParseInfor.Inforversions = new List<ZENLELIX_Parse_InforVersion>();
                XDocument xDoc = new XDocument();
                // A false result from the decrypt helper is taken to mean the file is plain XML,
                // which is then loaded directly; the same pattern opens every file in this class.
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xDoc))
                {
                    xDoc = XDocument.Load(path);
                }

                // Every child of ECUInfo is treated as a version block whatever its name; if the
                // root is absent, Element returns null and the dereference throws, which ends in
                // the catch with 4.
                var infors = from item in xDoc.Element("ECUInfo").Elements() select item;

                foreach (XElement infor in infors)
                {
                    ZENLELIX_Parse_InforVersion inforVersionitem = new ZENLELIX_Parse_InforVersion();
                    inforVersionitem.Infors = new List<ZENLELIX_Dis_Infor>();
                    // All six attributes are required: a missing one makes Attribute return null,
                    // the Value access throws, and the whole parse returns 4.
                    inforVersionitem.Version = infor.Attribute("version").Value;
                    inforVersionitem.FLAG = infor.Attribute("FLAG").Value;
                    inforVersionitem.Readby = infor.Attribute("readby").Value;
                    inforVersionitem.ConverMethod = infor.Attribute("ConvertMethod").Value;
                    inforVersionitem.ENDIAN4FLAG = infor.Attribute("ENDIAN4FLAG").Value;
                    inforVersionitem.ENDIAN4INFO = infor.Attribute("ENDIAN4INFO").Value;
                    // Every child element of a version block is taken as one parameter, so any
                    // other child element placed here would have to carry the same fields or the
                    // parse fails.
                    var paras = from para in infor.Elements() select para;

                    foreach (XElement para in paras)
                    {
                        ZENLELIX_Dis_Infor paraitem = new ZENLELIX_Dis_Infor();
                        paraitem.NAME = para.Element("NAME").Value;
                        paraitem.ConvertMethod = para.Element("ConvertMethod").Value;
                        paraitem.Endbit = para.Element("EndBit").Value;
                        paraitem.FLAG = para.Element("FLAG").Value;
                        // readby is read as an attribute of the parameter element, while the other
                        // fields are child elements.
                        paraitem.Readby = para.Attribute("readby").Value;
                        paraitem.Startbit = para.Element("StartBit").Value;
                        // UNIT is the only optional field: a missing element throws on Value and
                        // the catch stores an empty string instead of failing the parse.
                        try
                        {
                            paraitem.Unit = para.Element("UNIT").Value;
                        }
                        catch
                        {
                            paraitem.Unit = "";
                        }

                        inforVersionitem.Infors.Add(paraitem);
                    }
                    ParseInfor.Inforversions.Add(inforVersionitem);
                }
                // 0 means every version and parameter was read; callers only ever see 0 or 4 from
                // this method.
                return 0;
            }
            catch (Exception ex)
            {
                return 4;
            }

        }
        /// <summary>
        /// Rewrites the NAME text of each parameter in the file from ParseInfors and saves the
        /// file, returning 0 on success and 4 on any failure; the other fields are only read.
        /// </summary>
        public int setInfor(string path, ZENLELIX_Parse_Infor ParseInfors)
        {
            try
            {
                ZENLELIX_Parse_Infor ParseInfor = new ZENLELIX_Parse_Infor();
                ParseInfor.Inforversions = new List<ZENLELIX_Parse_InforVersion>();
                XDocument xDoc = new XDocument();
                // bok is kept because the save step must know whether the file came through
                // decryption.
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xDoc);
                if (!bok)
                {
                    xDoc = XDocument.Load(path);
                }

                var infors = from item in xDoc.Element("ECUInfo").Elements() select item;
                // ix counts version blocks in document order and selects the matching entry of
                // ParseInfors.Inforversions.
                int ix = 0;
                foreach (XElement infor in infors)
                {
                    ZENLELIX_Parse_InforVersion inforVersionitem = new ZENLELIX_Parse_InforVersion();
                    inforVersionitem.Infors = new List<ZENLELIX_Dis_Infor>();
                    // These reads run again here, so a version block missing any attribute stops
                    // the write as well, before anything is saved.
                    inforVersionitem.Version = infor.Attribute("version").Value;
                    inforVersionitem.FLAG = infor.Attribute("FLAG").Value;
                    inforVersionitem.Readby = infor.Attribute("readby").Value;
                    inforVersionitem.ConverMethod = infor.Attribute("ConvertMethod").Value;
                    inforVersionitem.ENDIAN4FLAG = infor.Attribute("ENDIAN4FLAG").Value;
                    inforVersionitem.ENDIAN4INFO = infor.Attribute("ENDIAN4INFO").Value;
                    var paras = from para in infor.Elements() select para;
                    // ax restarts at zero for every version block, so parameter positions are
                    // counted within one version only.
                    int ax = 0;
                    foreach (XElement para in paras)
                    {
                        ZENLELIX_Dis_Infor paraitem = new ZENLELIX_Dis_Infor();
                        paraitem.NAME = para.Element("NAME").Value;
                        // The new name is taken by position: with 3 versions in the file,
                        // ParseInfors needs at least 3 entries, and each needs as many Infors as
                        // its block has parameters, or the index throws, the method returns 4 and
                        // the file is left unsaved.
                        para.Element("NAME").Value = ParseInfors.Inforversions[ix].Infors[ax].NAME;
                        paraitem.ConvertMethod = para.Element("ConvertMethod").Value;
                        paraitem.Endbit = para.Element("EndBit").Value;
                        paraitem.FLAG = para.Element("FLAG").Value;
                        paraitem.Readby = para.Attribute("readby").Value;
                        paraitem.Startbit = para.Element("StartBit").Value;
                        try
                        {
                            paraitem.Unit = para.Element("UNIT").Value;
                        }
                        catch
                        {
                            paraitem.Unit = "";
                        }
                        // Advanced after the name is written, so the next parameter element reads
                        // the next entry in the same version.
                        ax = ax + 1;
                        inforVersionitem.Infors.Add(paraitem);

                    }
                    ix = ix + 1;
                    ParseInfor.Inforversions.Add(inforVersionitem);
                }
                // Saved only after every element was updated; a file that was read through
                // decryption is encrypted again first.
                if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xDoc, ref xDoc))
                {
                    // The in-memory changes are dropped here; the file on disk is not touched.
                    return 4;
                }
                // Save is reached only after every parameter was processed, so a failure anywhere
                // earlier leaves the file as it was.
                xDoc.Save(path);
                return 0;
            }
            catch
            {
                return 4;
            }
        }
        /// <summary>
        /// Builds a ZENLELIX_Parse_DTC with one entry per child of the DTC root, each holding
        /// freeze-frame definitions and fault-code entries, and returns 0, or 4 on failure.
        /// </summary>
        public int ParseDTC(string path, ref ZENLELIX_Parse_DTC ParseDTC)
        {
            try
            {
                // As in ParseInfor, the ref argument is replaced first and is left partly filled
                // if parsing stops.
                ParseDTC = new ZENLELIX_Parse_DTC();
                ParseDTC.DTCVersions = new List<ZENLELIX_Parse_DTCVersion>();
                XDocument xDoc = new XDocument();
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xDoc))
                {
                    xDoc = XDocument.Load(path);
                }

                // Every child of DTC is a version block and must carry all eight attributes read
                // below.
                var DTCversions = from item in xDoc.Element("DTC").Elements() select item;

                foreach (XElement DTCversion in DTCversions)
                {
                    ZENLELIX_Parse_DTCVersion versionitem = new ZENLELIX_Parse_DTCVersion();
                    versionitem.Version = DTCversion.Attribute("version").Value;
                    versionitem.Flag = DTCversion.Attribute("FLAG").Value;
                    versionitem.Readby = DTCversion.Attribute("readby").Value;
                    versionitem.FreezeReadby = DTCversion.Attribute("freezeReadby").Value;
                    versionitem.ENDIAN4FLAG = DTCversion.Attribute("ENDIAN4FLAG").Value;
                    versionitem.ENDIAN4DTC = DTCversion.Attribute("ENDIAN4DTC").Value;
                    versionitem.FlagType = DTCversion.Attribute("flagType").Value;
                    versionitem.ConvertMethod = DTCversion.Attribute("ConvertMethod").Value;
                    versionitem.FreezeFrames = new List<ZENLELIX_Dis_FreezeFrame>();
                    versionitem.DTCS = new List<ZENLELIX_Dis_DTC>();
                    // Freeze frames are optional: an exception here stops reading further frames
                    // of this version but keeps those already added, and parsing goes on with the
                    // fault codes.
                    try
                    {
                        // Only children named TableFreezeFrame are frames; each needs all seven
                        // child elements, or the remaining frames of the version are skipped.
                        var Frames = from para in DTCversion.Elements("TableFreezeFrame") select para;
                        foreach (XElement Frame in Frames)
                        {
                            var RelatedFrame = Frame;
                            ZENLELIX_Dis_FreezeFrame Frameitem = new ZENLELIX_Dis_FreezeFrame();
                            Frameitem.DataType = RelatedFrame.Element("DataType").Value;
                            Frameitem.Unit = RelatedFrame.Element("Unit").Value;
                            Frameitem.Description = RelatedFrame.Element("Description").Value;
                            Frameitem.StartBit = RelatedFrame.Element("StartBit").Value;
                            Frameitem.EndBit = RelatedFrame.Element("EndBit").Value;
                            Frameitem.Factor = RelatedFrame.Element("Factor").Value;
                            Frameitem.Offset = RelatedFrame.Element("Offset").Value;
                            versionitem.FreezeFrames.Add(Frameitem);
                        }
                    }
                    catch
                    {

                    }
                    // Fault codes are not guarded like frames, so a TableDTC child missing any of
                    // its twelve elements makes the whole call return 4.
                    var DTCs = from para in DTCversion.Elements("TableDTC") select para;

                    foreach (XElement DTC in DTCs)
                    {
                        var Related = DTC;
                        ZENLELIX_Dis_DTC DTCitem = new ZENLELIX_Dis_DTC();
                        DTCitem.Flag = Related.Element("FLAG").Value;
                        DTCitem.Degree = Related.Element("Degree").Value;
                        DTCitem.Discription = Related.Element("DESCRIPTION").Value;
                        DTCitem.Fixservice = Related.Element("FIXSERVICE").Value;
                        DTCitem.Reason = Related.Element("Reason").Value;
                        DTCitem.Result = Related.Element("Result").Value;
                        DTCitem.Method = Related.Element("METHOD").Value;
                        DTCitem.Methodattention = Related.Element("METHODAttentions").Value;
                        DTCitem.RelatedDataflow = Related.Element("RelatedDataFlow").Value;
                        DTCitem.PicturePath = Related.Element("PicturePath").Value;
                        DTCitem.RelatedDepartment = Related.Element("RelatedDepartment").Value;
                        DTCitem.RelatedCase = Related.Element("RelatedCase").Value;
                        versionitem.DTCS.Add(DTCitem);
                    }

                    ParseDTC.DTCVersions.Add(versionitem);
                }

                // Reached only after every version block's fault codes were read in full.
                return 0;
            }
            catch (Exception ex)
            {
                return 4;
            }

        }
        /// <summary>
        /// Writes back the freeze-frame Description text and ten text fields of each fault code
        /// from ParseDTCs, then saves; FLAG and Degree are read but never changed.
        /// </summary>
        public int setDTC(string path, ZENLELIX_Parse_DTC ParseDTCs)
        {
            try
            {
                ZENLELIX_Parse_DTC ParseDTC = new ZENLELIX_Parse_DTC();
                ParseDTC.DTCVersions = new List<ZENLELIX_Parse_DTCVersion>();
                XDocument xDoc = new XDocument();
                // Kept for the save step, which needs to know whether the file was opened by
                // decryption.
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xDoc);
                if (!bok)
                {
                    xDoc = XDocument.Load(path);
                }

                var DTCversions = from item in xDoc.Element("DTC").Elements() select item;
                // ix follows the version blocks in document order and selects the matching
                // ParseDTCs.DTCVersions entry.
                int ix = 0;
                foreach (XElement DTCversion in DTCversions)
                {
                    ZENLELIX_Parse_DTCVersion versionitem = new ZENLELIX_Parse_DTCVersion();
                    versionitem.Version = DTCversion.Attribute("version").Value;
                    versionitem.Flag = DTCversion.Attribute("FLAG").Value;
                    versionitem.Readby = DTCversion.Attribute("readby").Value;
                    versionitem.FreezeReadby = DTCversion.Attribute("freezeReadby").Value;
                    versionitem.ENDIAN4FLAG = DTCversion.Attribute("ENDIAN4FLAG").Value;
                    versionitem.ENDIAN4DTC = DTCversion.Attribute("ENDIAN4DTC").Value;
                    versionitem.FlagType = DTCversion.Attribute("flagType").Value;
                    versionitem.ConvertMethod = DTCversion.Attribute("ConvertMethod").Value;
                    versionitem.FreezeFrames = new List<ZENLELIX_Dis_FreezeFrame>();
                    versionitem.DTCS = new List<ZENLELIX_Dis_DTC>();
                    try
                    {
                        var Frames = from para in DTCversion.Elements("TableFreezeFrame") select para;
                        // ixx counts the frames inside the current version and restarts for each
                        // version.
                        int ixx = 0;
                        foreach (XElement Frame in Frames)
                        {
                            var RelatedFrame = Frame;
                            ZENLELIX_Dis_FreezeFrame Frameitem = new ZENLELIX_Dis_FreezeFrame();
                            Frameitem.DataType = RelatedFrame.Element("DataType").Value;
                            Frameitem.Unit = RelatedFrame.Element("Unit").Value;
                            Frameitem.Description = RelatedFrame.Element("Description").Value;
                            // If ParseDTCs has fewer frames for this version than the file, the
                            // index throws into the empty catch below: frames already written keep
                            // their new text, the rest keep the old one, and the method still goes
                            // on.
                            RelatedFrame.Element("Description").Value = ParseDTCs.DTCVersions[ix].FreezeFrames[ixx].Description;
                            Frameitem.StartBit = RelatedFrame.Element("StartBit").Value;
                            Frameitem.EndBit = RelatedFrame.Element("EndBit").Value;
                            Frameitem.Factor = RelatedFrame.Element("Factor").Value;
                            Frameitem.Offset = RelatedFrame.Element("Offset").Value;
                            ixx = ixx + 1;
                            versionitem.FreezeFrames.Add(Frameitem);
                        }
                        
                    }
                    catch
                    {

                    }
                    var DTCs = from para in DTCversion.Elements("TableDTC") select para;
                    // axx counts the TableDTC entries of the current version and restarts for each
                    // version.
                    int axx = 0;
                    foreach (XElement DTC in DTCs)
                    {
                        var Related = DTC;
                        ZENLELIX_Dis_DTC DTCitem = new ZENLELIX_Dis_DTC();
                        DTCitem.Flag = Related.Element("FLAG").Value;
                        DTCitem.Degree = Related.Element("Degree").Value;
                        DTCitem.Discription = Related.Element("DESCRIPTION").Value;
                        // Each field is read first and then overwritten, so DTCitem keeps the
                        // file's old text while the XML receives the new text.
                        Related.Element("DESCRIPTION").Value = ParseDTCs.DTCVersions[ix].DTCS[axx].Discription;
                        DTCitem.Fixservice = Related.Element("FIXSERVICE").Value;
                        Related.Element("FIXSERVICE").Value = ParseDTCs.DTCVersions[ix].DTCS[axx].Fixservice;
                        DTCitem.Reason = Related.Element("Reason").Value;
                        Related.Element("Reason").Value = ParseDTCs.DTCVersions[ix].DTCS[axx].Reason;
                        DTCitem.Result = Related.Element("Result").Value;
                        Related.Element("Result").Value = ParseDTCs.DTCVersions[ix].DTCS[axx].Result;
                        DTCitem.Method = Related.Element("METHOD").Value;
                        Related.Element("METHOD").Value = ParseDTCs.DTCVersions[ix].DTCS[axx].Method;
                        DTCitem.Methodattention = Related.Element("METHODAttentions").Value;
                        Related.Element("METHODAttentions").Value = ParseDTCs.DTCVersions[ix].DTCS[axx].Methodattention;
                        DTCitem.RelatedDataflow = Related.Element("RelatedDataFlow").Value;
                        Related.Element("RelatedDataFlow").Value = ParseDTCs.DTCVersions[ix].DTCS[axx].RelatedDataflow;
                        DTCitem.PicturePath = Related.Element("PicturePath").Value;
                        Related.Element("PicturePath").Value = ParseDTCs.DTCVersions[ix].DTCS[axx].PicturePath;
                        DTCitem.RelatedDepartment = Related.Element("RelatedDepartment").Value;
                        Related.Element("RelatedDepartment").Value = ParseDTCs.DTCVersions[ix].DTCS[axx].RelatedDepartment;
                        DTCitem.RelatedCase = Related.Element("RelatedCase").Value;
                        // A shortfall in ParseDTCs.DTCS is not caught locally, so it ends the
                        // whole call with 4 and nothing is saved.
                        Related.Element("RelatedCase").Value = ParseDTCs.DTCVersions[ix].DTCS[axx].RelatedCase;
                        versionitem.DTCS.Add(DTCitem);
                        axx = axx + 1;
                    }

                    ParseDTC.DTCVersions.Add(versionitem);
                    // Incremented after the version's fault codes are done, so the next block
                    // reads the next ParseDTCs entry.
                    ix = ix + 1;
                }
                // Written as in setInfor, and only if every fault code was matched.
                if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xDoc, ref xDoc))
                {
                    return 4;
                }
                xDoc.Save(path);
                return 0;
            }
            catch
            {
                return 4;
            }
        }
        
        /// <summary>
        /// Builds a ZENLELIX_Parse_IO from the diagsmart root in three levels: version blocks,
        /// IOControlGROUP groups and their items; returns 0, or 4 if any required node is missing.
        /// </summary>
        public int ParseIOTest(string path, ref ZENLELIX_Parse_IO ParseIO)
        {
            try
            {
                // Replaced at the start, so a failed call leaves the versions and groups read so
                // far.
                ParseIO = new ZENLELIX_Parse_IO();
                ParseIO.IOVersions = new List<ZENLELIX.Model.ZENLELIX_Parse_IOVersion>();
                XDocument xDoc = new XDocument();
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xDoc))
                {
                    xDoc = XDocument.Load(path);
                }

                // Every child of diagsmart is read as an IO version block and must carry the six
                // attributes below.
                var IOversions = from item in xDoc.Element("diagsmart").Elements() select item;


                foreach (XElement IOversion in IOversions)
                {
                    ZENLELIX.Model.ZENLELIX_Parse_IOVersion IOversionitem = new ZENLELIX.Model.ZENLELIX_Parse_IOVersion();
                    IOversionitem.ConvertMethod = IOversion.Attribute("ConvertMethod").Value;
                    IOversionitem.ENDIAN4FLAG = IOversion.Attribute("ENDIAN4FLAG").Value;
                    // The XML attribute name differs from the model property it fills, so searches
                    // by one name will not find the other.
                    IOversionitem.ENDIAN4IOCONTR = IOversion.Attribute("ENDIAN4IOCONTROLL").Value;
                    IOversionitem.Flag = IOversion.Attribute("FLAG").Value;
                    IOversionitem.Readby = IOversion.Attribute("readby").Value;
                    IOversionitem.Version = IOversion.Attribute("version").Value;
                    IOversionitem.IOGroups = new List<ZENLELIX.Model.ZENLELIX_Parse_IOGroup>();

                    // Only IOControlGROUP children become groups; other children of a version
                    // block are ignored.
                    var IOGroups = from IOGroup in IOversion.Elements("IOControlGROUP") select IOGroup;
                    foreach (XElement IOGroup in IOGroups)
                    {
                        ZENLELIX.Model.ZENLELIX_Parse_IOGroup IOGroupitem = new ZENLELIX.Model.ZENLELIX_Parse_IOGroup();
                        // All thirteen group attributes are required; any missing one ends the
                        // parse with 4.
                        IOGroupitem.Type = IOGroup.Attribute("type").Value;
                        IOGroupitem.Readby = IOGroup.Attribute("readby").Value;
                        IOGroupitem.Flag = IOGroup.Attribute("flag").Value;
                        IOGroupitem.Name = IOGroup.Attribute("name").Value;
                        IOGroupitem.Factor = IOGroup.Attribute("factor").Value;
                        IOGroupitem.Offset = IOGroup.Attribute("offset").Value;
                        IOGroupitem.Startbit = IOGroup.Attribute("startBit").Value;
                        IOGroupitem.Endbit = IOGroup.Attribute("endBit").Value;
                        IOGroupitem.Description = IOGroup.Attribute("description").Value;
                        IOGroupitem.Imag = IOGroup.Attribute("image").Value;
                        IOGroupitem.Flag4Read = IOGroup.Attribute("flag4Read").Value;
                        IOGroupitem.Unit = IOGroup.Attribute("unit").Value;
                        IOGroupitem.SubFunc = IOGroup.Attribute("subFunc").Value;
                        IOGroupitem.Items = new List<ZENLELIX.Model.ZENLELIX_Parse_IOitem>();
                        // Every child element of a group is an item, whatever its name, and needs
                        // Name, Value, Time, TransmitNumber and Length.
                        var IOs = from IOItem in IOGroup.Elements() select IOItem;
                        foreach (XElement IO in IOs)
                        {
                            ZENLELIX.Model.ZENLELIX_Parse_IOitem ioitem = new ZENLELIX.Model.ZENLELIX_Parse_IOitem();
                            ioitem.Name = IO.Element("Name").Value;
                            ioitem.Value = IO.Element("Value").Value;
                            ioitem.Time = IO.Element("Time").Value;
                            ioitem.Transmitnumber = IO.Element("TransmitNumber").Value;
                            ioitem.Length = IO.Element("Length").Value;
                            IOGroupitem.Items.Add(ioitem);
                        }
                        IOversionitem.IOGroups.Add(IOGroupitem);
                    }

                    ParseIO.IOVersions.Add(IOversionitem);
                }

                // Reached only after every version, group and item was read.
                return 0;

            }
            catch
            {
                return 4;
            }
        }
        /// <summary>
        /// Fills one ZENLELIX_Parse_ProConfig from the children of StandardProtocolECUCONFIG: a
        /// fault-code read configuration chosen by the child's element name, and a clear
        /// configuration read from every child.
        /// </summary>
        public int ParseProConfig(string path, ref ZENLELIX_Parse_ProConfig ProConfig)
        {
            try
            {
                // Holds the current child's element name, which selects which set of DTCCONFIG
                // fields is read.
                string configName = "";
                // The single DtcConfig and CleardtcConfig objects are shared by all children, so a
                // later child overwrites the values written by an earlier one.
                ProConfig = new ZENLELIX_Parse_ProConfig();
                ProConfig.DtcConfig = new ZENLELIX_Parse_DTCConfig();
                ProConfig.CleardtcConfig = new ZENLELIX_ClearDTCConfig();
                XDocument xDoc = new XDocument();
                if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xDoc))
                {
                    xDoc = XDocument.Load(path);
                }

                // Each child of this root is handled in document order; with two children, the
                // settings of the second are the ones left at the end.
                var Configs = from CONFIG in xDoc.Element("StandardProtocolECUCONFIG").Elements() select CONFIG;
                foreach (XElement Config in Configs)
                {
                    configName = Config.Name.ToString();
                    // Fetched before the name test; for a child whose name matches neither branch
                    // it may be null, which is harmless because it is then not used.
                    var Config2 = Config.Element("DTCCONFIG");
                    // A name containing both numbers takes only this branch because the second
                    // test is an else-if.
                    if (configName.Contains("14229"))
                    {
                        // This branch sets Dtcstatusmask and Securityaccess, while the other
                        // branch sets Statusofdtc and Groupofdtc; the fields shared by both are
                        // overwritten either way.
                        ProConfig.DtcConfig.Dtcstatusmask = Config2.Element("DTCSTATUSMASK").Value;
                        // The tip list is recreated for every matching child, so only the tips of
                        // the last matching child remain.
                        ProConfig.DtcConfig.DTCTips = new List<ZENLELIX_Parse_DTCTip>();
                        ProConfig.DtcConfig.FlagEnd = Config2.Element("FLAGEND").Value;
                        ProConfig.DtcConfig.FlagStart = Config2.Element("FLAGSTART").Value;
                        ProConfig.DtcConfig.Length = Config2.Element("LENGTH").Value;
                        ProConfig.DtcConfig.Mode = Config2.Element("MODE").Value;
                        ProConfig.DtcConfig.Securityaccess = Config2.Element("SECURITYACCESSDATARECORD").Value;
                        ProConfig.DtcConfig.Session = Config2.Element("SESSION").Value;
                        // The State element must exist with START and Length attributes; its
                        // Description children become the tips.
                        ProConfig.DtcConfig.Statebegin = Config2.Element("State").Attribute("START").Value;
                        ProConfig.DtcConfig.Statelength = Config2.Element("State").Attribute("Length").Value;
                        var DecTips = from tip in Config2.Element("State").Elements("Description") select tip;
                        foreach (XElement DecTip in DecTips)
                        {
                            var DecTip2 = DecTip;
                            ZENLELIX_Parse_DTCTip DecTip3 = new ZENLELIX_Parse_DTCTip();
                            // Each tip pairs the value attribute with the element's text, for
                            // example a value attribute with the text beside it as its
                            // description.
                            DecTip3.Value = DecTip2.Attribute("value").Value;
                            DecTip3.Description = DecTip2.Value;
                            ProConfig.DtcConfig.DTCTips.Add(DecTip3);
                        }
                    }
                    else if (configName.Contains("14230"))
                    {
                        // Same layout as the other branch, except for the status and group fields
                        // named above.
                        ProConfig.DtcConfig.Statusofdtc = Config2.Element("STATUSOFDTC").Value;
                        ProConfig.DtcConfig.DTCTips = new List<ZENLELIX_Parse_DTCTip>();
                        ProConfig.DtcConfig.FlagEnd = Config2.Element("FLAGEND").Value;
                        ProConfig.DtcConfig.FlagStart = Config2.Element("FLAGSTART").Value;
                        ProConfig.DtcConfig.Length = Config2.Element("LENGTH").Value;
                        ProConfig.DtcConfig.Mode = Config2.Element("MODE").Value;
                        ProConfig.DtcConfig.Groupofdtc = Config2.Element("GROUPOFDTC").Value;
                        ProConfig.DtcConfig.Session = Config2.Element("SESSION").Value;
                        ProConfig.DtcConfig.Statebegin = Config2.Element("State").Attribute("START").Value;
                        ProConfig.DtcConfig.Statelength = Config2.Element("State").Attribute("Length").Value;
                        var DecTips = from tip in Config2.Element("State").Elements("Description") select tip;
                        foreach (XElement DecTip in DecTips)
                        {
                            var DecTip2 = DecTip;
                            ZENLELIX_Parse_DTCTip DecTip3 = new ZENLELIX_Parse_DTCTip();
                            DecTip3.Value = DecTip2.Attribute("value").Value;
                            DecTip3.Description = DecTip2.Value;
                            ProConfig.DtcConfig.DTCTips.Add(DecTip3);
                        }
                    }

                    // Read for every child, even one whose name matches neither branch, so each
                    // child must have CLEARDTCCONFIG with SESSION, MODE and GROUPDTC or the call
                    // returns 4.
                    var CleaarDTCConfig = Config.Element("CLEARDTCCONFIG");
                    ProConfig.CleardtcConfig.Session = CleaarDTCConfig.Element("SESSION").Value;
                    // SECURITYACCESSDATARECORD is optional in the clear configuration; a missing
                    // element leaves an empty string.
                    try
                    {
                        ProConfig.CleardtcConfig.Securityaccess = CleaarDTCConfig.Element("SECURITYACCESSDATARECORD").Value;
                    }
                    catch
                    {
                        ProConfig.CleardtcConfig.Securityaccess = "";
                    }
                    ProConfig.CleardtcConfig.Mode = CleaarDTCConfig.Element("MODE").Value;
                    ProConfig.CleardtcConfig.Groupdtc = CleaarDTCConfig.Element("GROUPDTC").Value;
                }



                // Reached only after every child was read; on failure the caller holds whatever
                // was set before the error.
                return 0;
            }
            catch
            {
                return 4;
            }
        }
        /// <summary>
        /// Reads data-flow parameters for one version through the XML data-access layer and returns
        /// them as a list; returns 0 on success and 4 on any failure.
        /// </summary>
        public int ParseDataFlow(string path,string versionSelect, ref List<DataFlow_Parameter> Parameters)
        {
            try
            {
                IDataAccess xmlDB;
                // The data-access object is created for XML and pointed at the file with SetCofig
                // before any query.
                xmlDB = DBFactory.CreateDB("XML");
                xmlDB.SetCofig(path);
                Parameters = new List<DataFlow_Parameter>();
                // Readby sets the row count for the loop below, so every other required list must
                // have at least as many entries.
                List<string> Readby = xmlDB.GetListAccordingToKey("readby", "Table_Local_DataFlow_ECUTemplate", 1,"version",versionSelect);
                // These required lists are read outside any local try, so a failure in any of them
                // ends the call with 4.
                List<string> FLAG = xmlDB.GetListAccordingToKey("FLAG", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                List<string> @StartBit = xmlDB.GetListAccordingToKey("StartBit", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                List<string> @EndBit = xmlDB.GetListAccordingToKey("EndBit", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                List<string> NAME = xmlDB.GetListAccordingToKey("NAME", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                List<string> UNIT = xmlDB.GetListAccordingToKey("UNIT", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                List<string> DATATYPE = xmlDB.GetListAccordingToKey("DATATYPE", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                List<string> COMPU_METHOD = xmlDB.GetListAccordingToKey("COMPU_METHOD", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                List<string> COMPU_PARAMS = xmlDB.GetListAccordingToKey("COMPU_PARAMS", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                List<string> MAXVALUE = xmlDB.GetListAccordingToKey("MAXVALUE", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                List<string> MINVALUE = xmlDB.GetListAccordingToKey("MINVALUE", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                List<string> Description = xmlDB.GetListAccordingToKey("Description", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                // Optional lists start empty so that a failed query leaves a valid list whose
                // Count check below picks the default value.
                List<string> ENDIAN = new List<string>();
                List<string> Level = new List<string>();
                List<string> GroupRead = new List<string>();
                List<string> GroupName = new List<string>();
                List<string> DefaultChecked = new List<string>();
                List<string> LabelName = new List<string>();
                List<string> Factor_a = new List<string>();
                List<string> Factor_b = new List<string>();
                List<string> Factor_c = new List<string>();
                List<string> Factor_d = new List<string>();
                List<string> Factor_e = new List<string>();
                List<string> Factor_f = new List<string>();
                List<string> SocketSign = new List<string>();
                List<string> AlarmFlag = new List<string>();




                // Each optional column is queried in its own try, so one absent column does not
                // affect the others.
                try
                {
                    ENDIAN = xmlDB.GetListAccordingToKey("ENDIAN", "Table_Local_DataFlow_ECUTemplate", 1, "version", versionSelect);
                }
                catch
                {

                }
                try
                {
                    Level = xmlDB.GetListAccordingToKey("Level", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                }
                catch
                {

                }
                try
                {
                    GroupRead = xmlDB.GetListAccordingToKey("GroupRead", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                }
                catch
                {

                }
                try
                {
                    GroupName = xmlDB.GetListAccordingToKey("GroupName", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                }
                catch
                {

                }
                try
                {
                    DefaultChecked = xmlDB.GetListAccordingToKey("DefaultChecked", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                }
                catch
                {

                }
                try
                {
                    LabelName = xmlDB.GetListAccordingToKey("LabelName", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                }
                catch
                {

                }
                // The six coefficient lists share one try: if a later query fails, the earlier
                // lists keep their values while the rest stay empty.
                try
                {
                    Factor_a = xmlDB.GetListAccordingToKey("COMPU_PARAMS_a", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                    Factor_b = xmlDB.GetListAccordingToKey("COMPU_PARAMS_b", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                    Factor_c = xmlDB.GetListAccordingToKey("COMPU_PARAMS_c", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                    Factor_d = xmlDB.GetListAccordingToKey("COMPU_PARAMS_d", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                    Factor_e = xmlDB.GetListAccordingToKey("COMPU_PARAMS_e", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                    Factor_f = xmlDB.GetListAccordingToKey("COMPU_PARAMS_f", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                }
                catch
                {

                }
                try
                {
                    SocketSign = xmlDB.GetListAccordingToKey("SocketSign", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                }
                catch
                {

                }
                try
                {
                    AlarmFlag = xmlDB.GetListAccordingToKey("AlarmFlag", "Table_Local_DataFlow_ECUTemplate", "version", versionSelect);
                }
                catch
                {

                }


                // One parameter per Readby entry; the other lists are matched by the same index i.
                for (int i = 0; i < Readby.Count; i++)
                {
                    DataFlow_Parameter parameter = new DataFlow_Parameter();
                    parameter.CalParameters = COMPU_PARAMS[i];
                    parameter.COMPU_METHOD = COMPU_METHOD[i];
                    // StartBit and EndBit must parse as integers; non-numeric text throws a
                    // FormatException and the call returns 4.
                    parameter.ParameterMemorySize = CalLength(Convert.ToInt32(StartBit[i]), Convert.ToInt32(EndBit[i]));
                    parameter.DATATYPE = DATATYPE[i];
                    // Description is read outside the local try as well, but a shorter list is
                    // tolerated here by falling back to an empty string.
                    try
                    {
                        parameter.Description =Description[i];
                    }
                    catch
                    {
                        parameter.Description = "";
                    }
                    parameter.EndBit = EndBit[i];
                    parameter.Flag = FLAG[i];
                    parameter.MAXVALUE = MAXVALUE[i];
                    parameter.MINVALUE = MINVALUE[i];
                    parameter.NAME = NAME[i];
                    parameter.Readby = Readby[i];
                    parameter.StartBit = StartBit[i];
                    parameter.UNIT = UNIT[i];

                    // Each optional field falls back when its list is shorter than i+1, whether
                    // the column was absent or just has fewer rows.
                    if (ENDIAN.Count > i)
                    {
                        parameter.ENDIAN = ENDIAN[i];
                    }
                    else
                    {
                        parameter.ENDIAN = "";
                    }
                    if (Level.Count > i)
                    {
                        parameter.Level = Level[i];
                    }
                    else
                    {
                        parameter.Level = "";
                    }
                    if (GroupRead.Count > i)
                   {
                        parameter.GroupRead = GroupRead[i];
                    }
                      else
                    {
                        parameter.GroupRead = "";
                    }
                    if (GroupName.Count > i)
                    {
                        parameter.GroupName = GroupName[i];
                    }
                    else
                    {
                        parameter.GroupName = "";
                    }
                    if (DefaultChecked.Count > i)
                    {
                        parameter.DefaultChecked = DefaultChecked[i];
                    }
                    else
                    {
                        parameter.DefaultChecked = "";
                    }
                    if (LabelName.Count > i)
                    {
                        parameter.LabelName = LabelName[i];
                    }
                    else
                    {
                        parameter.LabelName = "";
                    }
                    // SocketSign and AlarmFlag default to "-" instead of the empty string used for
                    // the other optional fields.
                    if (SocketSign.Count > i)
                    {
                        parameter.SocketSign = SocketSign[i];
                    }
                    else
                    {
                        parameter.SocketSign = "-";
                    }
                    if (AlarmFlag.Count > i)
                    {
                        parameter.AlarmFlag = AlarmFlag[i];
                    }
                    else
                    {
                        parameter.AlarmFlag = "-";
                    }
                    parameter.Coefficients = new DataFlow_Coefficients();
                    // Only Factor_a's length is checked; the other five lists are indexed with the
                    // same i, so if any is shorter the exception ends the call with 4.
                    if (Factor_a.Count > i)
                    {
                        parameter.Coefficients.Factor_a = Factor_a[i];
                        parameter.Coefficients.Factor_b = Factor_b[i];
                        parameter.Coefficients.Factor_c = Factor_c[i];
                        parameter.Coefficients.Factor_d = Factor_d[i];
                        parameter.Coefficients.Factor_e = Factor_e[i];
                        parameter.Coefficients.Factor_f = Factor_f[i];
                    }
                    else
                    {
                        parameter.Coefficients.Factor_a = "";
                        parameter.Coefficients.Factor_b = "";
                        parameter.Coefficients.Factor_c = "";
                        parameter.Coefficients.Factor_d = "";
                        parameter.Coefficients.Factor_e = "";
                        parameter.Coefficients.Factor_f = "";
                    }
                    // Parameters was replaced at the start, so after a failure the caller sees
                    // only the parameters built so far.
                    Parameters.Add(parameter);
                }
                return 0;
            }
            catch (Exception ex)
            {
                return 4;
            }

        }
        /// <summary>
        /// Writes NAME, UNIT and, where present, GroupName and Description from Parameterss into
        /// the data-flow rows of the chosen version, then saves the file.
        /// </summary>
        public int setDataFlow(string path, string versionSelect, List<DataFlow_Parameter> Parameterss)
        {
            try
            {
                XDocument xDoc = new XDocument();
                bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(path, ref xDoc);
                if (!bok)
                {
                    xDoc = XDocument.Load(path);
                }

                // Every child of diagsmart must have a version attribute, since the filter reads
                // it on each child while the loop runs; a missing one throws and the call returns
                // 4 unsaved.
                var items = from item in xDoc.Element("diagsmart").Elements() where item.Attribute("version").Value == versionSelect select item;
                foreach (XElement child in items)
                {
                    var subinfo = from subitem in child.Elements("Table_Local_DataFlow_ECUTemplate") select subitem;
                    // ix restarts for each matching version element, so with two elements sharing
                    // versionSelect, both are written from Parameterss starting at index 0.
                    int ix = 0;
                    foreach (XElement info in subinfo)
                    {
                        // Rows are paired with Parameterss by position; with 10 rows in the file,
                        // Parameterss needs at least 10 entries, or the index throws and nothing
                        // is saved.
                        info.Element("NAME").Value = Parameterss[ix].NAME;
                        // GroupName and Description are optional in the file: a missing element
                        // throws and the empty catch skips only that field.
                        try
                        {
                            info.Element("GroupName").Value = Parameterss[ix].GroupName;
                        }
                        catch
                        {

                        }
                        info.Element("UNIT").Value = Parameterss[ix].UNIT;
                        try
                        {
                            info.Element("Description").Value = Parameterss[ix].Description;
                        }
                        catch
                        {

                        }
                        // Advanced after each row, so the next row takes the next entry in
                        // Parameterss.
                        ix = ix + 1 ;
                    }

                }
                // Saved as in the other write methods.
                if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xDoc, ref xDoc))
                {
                    return 4;
                }
                xDoc.Save(path);
                return 0;

            }
            catch
            {
                return 4;
            }

        }



        /// <summary>
        /// Turns an inclusive bit range into a byte count, rounded up and formatted as lowercase
        /// hexadecimal, for ParseDataFlow's ParameterMemorySize.
        /// </summary>
        private string CalLength( int startBit , int endBit)
        {
            // The range is inclusive, so bits 0 to 11 give 12 bits; when endBit is one less than
            // startBit the count is 0 and the result is "0".
            long templong = endBit - startBit + 1;
            // A remainder means a partial byte: 12 bits give 12 / 8 + 1 = 2 bytes, while 16 bits
            // give exactly 2.
            if(templong % 8 > 0)
                templong = templong / 8 + 1 ;
            else
            {
                templong = templong / 8;
            }
            // Base 16 is used for the output, so 128 bits, that is 16 bytes, come back as "10".
            string Length = Convert.ToString(templong, 16);
            return Length;
        }
       
    }
}
