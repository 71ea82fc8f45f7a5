/*
 * Reads a calibration configuration XML file into an object tree of versions, calibrations,
 * functions, groups and parameter sets, and writes selected edited values back into the same file.
 * Loading and saving both try DiagXMLDecrypt on the path first and load plain XML when it reports
 * failure. Loading takes diagsmart's children as versions, their children as calibrations, then
 * functions, then groups. getGroup and getParams call each other, so groups and parameter sets can
 * nest to any depth, and every parsed parameter is also collected into a flat list in document
 * order. Saving walks the file again through setGroup and setParams and pairs each element with
 * the object at the same position in a supplied tree, so that tree must mirror the file's shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;

namespace DiagnosisFile_XML.XML_ECUCalibration
{
    /// <summary>
    /// Serves as the loaded result, holding the version list, and also as the reader and writer
    /// that builds it; LoadAnalyseConfig fills a new instance, not the one it is called on.
    /// </summary>
    public class Calibrations
    {
        /// <summary>
        /// Wraps the backing list below, which is null until assigned, as LoadAnalyseConfig does
        /// for the instance it hands out.
        /// </summary>
        public List<Calibration_Version> CalibrationVersion { get => calibrationVersiond; set => calibrationVersiond = value; }

        List<Calibration_Version> calibrationVersiond;//参数方案
        /// <summary>
        /// setParams appends every parameter it parses to this list, because its own list argument
        /// is named ParametersW; in LoadAnalyseConfig and getParams the Parameters argument hides
        /// this field instead.
        /// </summary>
        public List<Calibration_Parameter> Parameters = new List<Calibration_Parameter>();
        /// <summary>
        /// 功能 :  加载标定配置文件
        /// 日期 :  2017-06-17
        /// 参数 :  @Path:文件路径
        /// 返回值 :  0
        /// </summary>
        public virtual int LoadAnalyseConfig(string Path, out Calibrations Calibrations, ref List<Calibration_Parameter> Parameters)
        {
            // The result is a fresh instance passed out through Calibrations, and this instance is
            // left as it was. Parameters is the caller's list: every Parameter element in the file
            // is appended to it, after whatever it already held.
            Calibrations = new Calibrations();
            Calibrations.CalibrationVersion = new List<Calibration_Version>();
            XDocument xDoc = new XDocument();
            // XMLDecrypt fills xDoc and returns true when it can read the file; on false the path
            // is loaded as plain XML. A missing or malformed file then throws from XDocument.Load,
            // and no error code is returned for it.
            if (!DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(Path, ref xDoc))
            {
                xDoc = XDocument.Load(Path);
            }
            // The root must be named diagsmart, otherwise Element returns null and Elements throws
            // at once. Every child of the root is taken as a version whatever its name. As with
            // every Attribute(...).Value in this file, a missing required attribute gives a null
            // attribute, throws NullReferenceException and aborts the whole load.
            var calibrarionversions = from item in xDoc.Element("diagsmart").Elements() select item;//获得标定方案的集合
            Calibration_Version calibrationversion = new Calibration_Version();//创建标定方案
            foreach (var calibrarionversion in calibrarionversions)
            {
                calibrationversion = new Calibration_Version();
                calibrationversion.Calibrations = new List<Calibration>();
                // The eleven attributes from version through ENDIAN4FLAG, and the six from A2LPath
                // through AddressOffset, are required; only the three in the try block below may
                // be absent.
                calibrationversion.Version = calibrarionversion.Attribute("version").Value.ToString();//获得标定方案的版本
                calibrationversion.Calibrationtype = calibrarionversion.Attribute("CalibrationType").Value.ToString();//获得标定方案的类型
                calibrationversion.Uploadpath = calibrarionversion.Attribute("UpLoadPath").Value.ToString();//获得标定文件的上传路径
                calibrationversion.Length = calibrarionversion.Attribute("Length").Value.ToString();//获得标定文件的长度
                calibrationversion.FLAG = calibrarionversion.Attribute("FLAG").Value.ToString();//获得标定文件的FLAG标识           
                calibrationversion.DataType = calibrarionversion.Attribute("DataType").Value.ToString();//获得标定文件的DataType
                calibrationversion.ECUType = calibrarionversion.Attribute("ECUType").Value.ToString();//获得标定文件的ECUType
                calibrationversion.FLAGType = calibrarionversion.Attribute("flagType").Value.ToString();//获得标定文件的flagType
                calibrationversion.ConvertMethod = calibrarionversion.Attribute("ConvertMethod").Value.ToString();//获得标定文件的ConvertMethod
                calibrationversion.ENDIAN = calibrarionversion.Attribute("ENDIAN").Value.ToString();
                calibrationversion.ENDIANFlag = calibrarionversion.Attribute("ENDIAN4FLAG").Value.ToString();
                // RepeatWrite, Button and Key are optional only as a group. If any one is missing
                // the catch resets all three, so a version with RepeatWrite="True" but no Key ends
                // up with RepeatWrite "False", Button "" and Key "".
                try
                {
                    calibrationversion.RepeatWrite = calibrarionversion.Attribute("RepeatWrite").Value.ToString();
                    calibrationversion.Button = calibrarionversion.Attribute("Button").Value.ToString();
                    calibrationversion.Key = calibrarionversion.Attribute("Key").Value.ToString();
                }
                catch
                {
                    calibrationversion.RepeatWrite = "False";
                    calibrationversion.Button = "";
                    calibrationversion.Key = "";
                }
                calibrationversion.A2LPath = calibrarionversion.Attribute("A2LPath").Value.ToString();//获得标定文件的A2L路径
                calibrationversion.EOLPath = calibrarionversion.Attribute("EOLPath").Value.ToString();//获得标定文件的EOL路径
                calibrationversion.DisplayStyle = calibrarionversion.Attribute("DisplayStyle").Value.ToString();//获得标定文件的显示方式
                calibrationversion.AddOffsetLength = calibrarionversion.Attribute("AddOffsetLength").Value.ToString();//获得标定文件的AddOffsetLength
                calibrationversion.Sequence = calibrarionversion.Attribute("Sequence").Value.ToString();
                calibrationversion.Addressoffset = calibrarionversion.Attribute("AddressOffset").Value.ToString();//获得标定文件的AddressOffset
                // Every child element of a version is taken as a calibration, with no check of its
                // name.
                var calibrations = from calibration in calibrarionversion.Elements() select calibration;//获得标定的集合

                Calibration calibrations1 = new Calibration();//创建标定内容
                foreach (var calibration in calibrations)//遍历标定
                {
                    calibrations1 = new Calibration();
                    calibrations1.CalibrationFuctions = new List<Calibration_Fuction>();
                    calibrations1.Model = calibration.Attribute("module").Value.ToString();//获得标定的module
                    // Button and Key are optional as a pair: a missing Key also clears a Button
                    // that was already read.
                    try
                    {
                        calibrations1.Button = calibration.Attribute("Button").Value.ToString();//获得标定的Button
                        calibrations1.Key = calibration.Attribute("Key").Value.ToString();//获得标定的Key
                    }
                    catch
                    {
                        calibrations1.Button = "";
                        calibrations1.Key = "";
                    }
                    // Without a Role attribute the catch grants every role number from 1 to 50.
                    // The loop builds "1,2,...,50," and Substring drops the final comma, giving
                    // "1,2,...,50".
                    try
                    {
                        calibrations1.Roles = calibration.Attribute("Role").Value.ToString();//获得标定的Role
                    }
                    catch
                    {
                        string roles = "";
                        for (int i = 1; i < 51; i++)
                        {
                            roles += i.ToString() + ",";
                        }
                        roles = roles.Substring(0, roles.Length - 1);
                        calibrations1.Roles = roles;
                    }
                    var Functions = from function in calibration.Elements() select function;//获得功能的集合

                    Calibration_Fuction calibrationfunction = new Calibration_Fuction();//创建标定功能
                    foreach (var function in Functions)//遍历功能集合
                    {
                        calibrationfunction = new Calibration_Fuction();
                        calibrationfunction.CalibrationGroup = new List<Calibration_Group>();
                        calibrationfunction.Name = function.Attribute("name").Value.ToString();//获得功能的名称
                        calibrationfunction.Description = function.Attribute("description").Value.ToString();//获得功能的描述
                        calibrationfunction.Image = function.Attribute("image").Value.ToString();//获得功能图片的地址
                        // Every child of a function is treated as a group, with no name check,
                        // unlike the name tests in getParams and getGroup.
                        var groups = from groupp in function.Elements() select groupp;//获得组的集合
                        foreach (var group1 in groups)//遍历组的集合
                        {
                            Calibration_Group ca = new Calibration_Group();
                            // getGroup builds the group, hands it back through ca and appends the
                            // parameters it contains to the caller's Parameters list.
                            getGroup(group1, ref ca, ref Parameters);
                            calibrationfunction.CalibrationGroup.Add(ca);
                        }
                        calibrations1.CalibrationFuctions.Add(calibrationfunction);
                    }
                    calibrationversion.Calibrations.Add(calibrations1);
                }
                Calibrations.CalibrationVersion.Add(calibrationversion);
            }

            // Returns 0 whenever it returns at all; every failure surfaces as an exception
            // instead.
            int returns = 0;
            return returns;
        }
        /// <summary>
        /// 功能 :  得到Prameters
        /// 日期 :  2017-06-17
        /// 参数 :  @node:参数集节点 @parammters:参数集 @Parameters:参数集合
        /// 返回值 :  "success"
        /// </summary>
        public string getParams(XElement node, ref Calibration_Parameters parammters, ref List<Calibration_Parameter> Parameters)
        {
            // Starts a new set whatever the caller passed in. Children are handled in file order:
            // Parameter elements are parsed here and Group elements recurse through getGroup, so
            // Parameters receives parameters depth-first in document order.
            parammters = new Calibration_Parameters();
            parammters.CalibrationParameter = new List<Calibration_Parameter>();
            parammters.CalibrationGroup = new List<Calibration_Group>();
            foreach (var theparameter in node.Elements())
            {
                // Element names are compared exactly and case-sensitively, and children with any
                // other name are skipped.
                if (theparameter.Name == "Parameter")
                {
                    Calibration_Parameter parameter = new Calibration_Parameter();
                    // Every attribute read here outside the BIT branch is required, so a single
                    // missing one throws and stops the load.
                    parameter.Name = theparameter.Attribute("name").Value.ToString();//获得参数的name
                    parameter.FlagType = theparameter.Attribute("flagType").Value.ToString();//获得参数的flagType
                    parameter.Flag = theparameter.Attribute("flag").Value.ToString();//获得参数的flag
                    // A flag such as "A;B" becomes Flag "A" and Flag1 "B". Any parts after the
                    // second are ignored, "A;" gives an empty Flag1, and a flag without a
                    // semicolon leaves Flag1 unset.
                    if (theparameter.Attribute("flag").Value.ToString().Contains(';'))
                    {
                        var flags = theparameter.Attribute("flag").Value.ToString().Split(';').ToList();
                        parameter.Flag = flags[0];
                        parameter.Flag1 = flags[1];
                    }
                    parameter.ParameterMemorySize = theparameter.Attribute("MemorySize").Value.ToString();//获得参数的MemorySize
                    parameter.ParameterConvertType =theparameter.Attribute("ConvertType").Value.ToString();//获得参数的ParameterConvertType
                    parameter.ParameterType = theparameter.Attribute("ParameterType").Value.ToString();//获得参数的ParameterType
                    // Startbit and Endbit are read, and required, only when ParameterType is BIT
                    // after trimming and upper-casing, so " bit " also matches; for other types
                    // both stay unset.
                    if (parameter.ParameterType.Trim().ToUpper() == "BIT")
                    {
                        parameter.Startbit = theparameter.Attribute("Startbit").Value.ToString();//获得Startbit
                        parameter.Endbit = theparameter.Attribute("Endbit").Value.ToString();//获得Endbit
                    }
                    parameter.ParameterDefaultValue = theparameter.Attribute("defaultValue").Value.ToString();//获得参数的ParameterDefaultValue
                    parameter.ParameterFactor = theparameter.Attribute("factor").Value.ToString();//获得参数的ParameterFactor
                    parameter.ParameterOffset = theparameter.Attribute("offset").Value.ToString();//获得参数的ParameterOffset
                    parameter.ParameterValue = theparameter.Attribute("value").Value.ToString();//获得参数的ParameterValue
                    parameter.ParameterUnit = theparameter.Attribute("unit").Value.ToString();//获得参数的ParameterUnit
                    parameter.ParameterLength = theparameter.Attribute("length").Value.ToString();//获得参数的ParameterLength
                    parameter.ParameterDataType = theparameter.Attribute("dataType").Value.ToString();//获得参数的ParameterDataType
                    parameter.MaserAndSlave = theparameter.Attribute("MaserAndSlave").Value.ToString();
                    parameter.ParameterDescription = theparameter.Attribute("description").Value.ToString();//获得参数的ParameterDescription
                    parameter.ParameterImage = theparameter.Attribute("image").Value.ToString();//获得参数的ParameterImage
                    parameter.ParameterEOL = theparameter.Attribute("EOL").Value.ToString();//获得参数的ParameterEOL
                    parameter.Upper = theparameter.Attribute("upper").Value.ToString();//获得Upper
                    parameter.Lower = theparameter.Attribute("lower").Value.ToString();//获得Lower
                    parameter.Axis = theparameter.Attribute("axis").Value.ToString();//获得Axis
                    parameter.Coaxial = theparameter.Attribute("coaxial").Value.ToString();//获得Coaxial
                    // This is the element's text content, the joined text of all its descendants,
                    // and is separate from the value attribute read into ParameterValue above.
                    parameter.Parameter_Value = theparameter.Value.ToString();//获得值
                    parameter.ColumnCount = 0;
                    // MaserAndSlave decides both flags: "x;y" gives Maser x and Slave y, "true" in
                    // any letter case gives TRUE and TRUE, and any other value, including "false"
                    // or "", gives TRUE and FALSE.
                    if (parameter.MaserAndSlave.Contains(';'))
                    {
                        var maserandslaves = theparameter.Attribute("MaserAndSlave").Value.ToString().Split(';').ToList();
                        parameter.Maser = maserandslaves[0];
                        parameter.Slave = maserandslaves[1];
                    }
                    else if (parameter.MaserAndSlave.ToUpper() == "TRUE")
                    {
                        parameter.Maser = "TRUE";
                        parameter.Slave = "TRUE";
                    }
                    else
                    {
                        parameter.Maser = "TRUE";
                        parameter.Slave = "FALSE";
                    }
                    // Each parameter goes both into this set and into the flat list that the whole
                    // load shares.
                    parammters.CalibrationParameter.Add(parameter);
                    Parameters.Add(parameter);
                }
                else if (theparameter.Name == "Group")
                {
                    Calibration_Group cg = new Calibration_Group();
                    getGroup(theparameter, ref cg, ref Parameters);
                    parammters.CalibrationGroup.Add(cg);
                }
            }
            // type and key are read only after the children, so a set missing either one throws
            // after its parameters were already added to Parameters.
            parammters.Type = node.Attribute("type").Value.ToString();
            parammters.Parameterskey = node.Attribute("key").Value.ToString();
            return "success";
        }
        /// <summary>
        /// 功能 :  得到组的值
        /// 日期 :  2017-06-17
        /// 参数 :  @node:组节点 @cg:组 @Parameters:参数集合
        /// 返回值 :  "success"
        /// </summary>
        public string getGroup(XElement node, ref Calibration_Group cg, ref List<Calibration_Parameter> Parameters)
        {
            // Only children named Parameters are read. Any other child, including a Group placed
            // directly inside, is ignored, so groups can nest only inside a Parameters element.
            cg = new Calibration_Group();
            cg.CalibrationParameters = new List<Calibration_Parameters>();
            foreach (var group in node.Elements())
            {
                if (group.Name == "Parameters")
                {
                    Calibration_Parameters parammters = new Calibration_Parameters();
                    getParams(group, ref parammters, ref Parameters);
                    cg.CalibrationParameters.Add(parammters);
                }
            }
            // All seven attributes are required. Because they are read after the children, a
            // missing one throws after the nested parameters were already added to Parameters.
            cg.GroupType = node.Attribute("type").Value.ToString();
            cg.GroupName = node.Attribute("name").Value.ToString();
            cg.GroupDescription = node.Attribute("description").Value.ToString();
            cg.GroupImage = node.Attribute("image").Value.ToString();
            cg.GroupDefault = node.Attribute("default").Value.ToString();
            cg.GroupKey= node.Attribute("key").Value.ToString();
            cg.Remark= node.Attribute("Remark").Value.ToString();
            return "success";
        }
        /// <summary>
        /// 功能 :  保存标定配置文件
        /// 日期 :  2017-06-17
        /// 参数 :  @Path:文件路径;Calibrations 标定方案类
        ///         Roles 用角色控制 角色之间用 ; 隔开
        /// 返回值 :  0; -1 when a file read encrypted cannot be encrypted again
        /// </summary>
        public virtual int setAnalyseConfig(string Path, Calibrations CalibrationsW)
        {
            // Reads the file again and walks it alongside CalibrationsW. The counters i, j, k and
            // l select the version, calibration, function and group at the same position, so
            // CalibrationsW needs at least as many entries at every level as the file has.
            // Otherwise the list indexer throws ArgumentOutOfRangeException.
            Calibrations Calibrations = new Calibrations();
            // This local list is passed down to setGroup, but setParams appends to the instance
            // field Parameters, so none of the calls below add anything to this list.
            List<Calibration_Parameter> Parameters = new List<Calibration_Parameter>();
            Calibrations.CalibrationVersion = new List<Calibration_Version>();
            XDocument xDoc = new XDocument();
            // bok records whether the file came through XMLDecrypt, which later decides whether
            // the tree is encrypted again before saving.
            bool bok = DiagEncrypt.DiagXMLDecrypt.XMLDecrypt(Path, ref xDoc);
            if (!bok)
            {
                xDoc = XDocument.Load(Path);
            }
            var calibrarionversions = from item in xDoc.Element("diagsmart").Elements() select item;//获得标定方案的集合
            Calibration_Version calibrationversion = new Calibration_Version();//创建标定方案
            // i advances once per version element, so it keeps CalibrationsW.CalibrationVersion in
            // step with the file.
            int i = 0;
            foreach (var calibrarionversion in calibrarionversions)
            {
                calibrationversion = new Calibration_Version();
                calibrationversion.Calibrations = new List<Calibration>();
                // Version-level attributes are only read in this walk, under the same required and
                // optional rules as in loading; none of them is written back.
                calibrationversion.Version = calibrarionversion.Attribute("version").Value.ToString();//获得标定方案的版本
                calibrationversion.Calibrationtype = calibrarionversion.Attribute("CalibrationType").Value.ToString();//获得标定方案的类型
                calibrationversion.Uploadpath = calibrarionversion.Attribute("UpLoadPath").Value.ToString();//获得标定文件的上传路径
                calibrationversion.Length = calibrarionversion.Attribute("Length").Value.ToString();//获得标定文件的长度
                calibrationversion.FLAG = calibrarionversion.Attribute("FLAG").Value.ToString();//获得标定文件的FLAG标识
                calibrationversion.DataType = calibrarionversion.Attribute("DataType").Value.ToString();//获得标定文件的DataType
                calibrationversion.ECUType = calibrarionversion.Attribute("ECUType").Value.ToString();//获得标定文件的ECUType
                calibrationversion.FLAGType = calibrarionversion.Attribute("flagType").Value.ToString();//获得标定文件的flagType
                calibrationversion.ConvertMethod = calibrarionversion.Attribute("ConvertMethod").Value.ToString();//获得标定文件的ConvertMethod
                calibrationversion.ENDIAN = calibrarionversion.Attribute("ENDIAN").Value.ToString();
                calibrationversion.ENDIANFlag = calibrarionversion.Attribute("ENDIAN4FLAG").Value.ToString();
                try
                {
                    calibrationversion.RepeatWrite = calibrarionversion.Attribute("RepeatWrite").Value.ToString();
                    calibrationversion.Button = calibrarionversion.Attribute("Button").Value.ToString();
                    calibrationversion.Key = calibrarionversion.Attribute("Key").Value.ToString();
                }
                catch
                {
                    calibrationversion.RepeatWrite = "False";
                    calibrationversion.Button = "";
                    calibrationversion.Key = "";
                }
                
                calibrationversion.A2LPath = calibrarionversion.Attribute("A2LPath").Value.ToString();//获得标定文件的A2L路径
                calibrationversion.EOLPath = calibrarionversion.Attribute("EOLPath").Value.ToString();//获得标定文件的EOL路径
                calibrationversion.DisplayStyle = calibrarionversion.Attribute("DisplayStyle").Value.ToString();//获得标定文件的显示方式
                calibrationversion.AddOffsetLength = calibrarionversion.Attribute("AddOffsetLength").Value.ToString();//获得标定文件的AddOffsetLength
                calibrationversion.Sequence = calibrarionversion.Attribute("Sequence").Value.ToString();
                calibrationversion.Addressoffset = calibrarionversion.Attribute("AddressOffset").Value.ToString();//获得标定文件的AddressOffset
                var calibrations = from calibration in calibrarionversion.Elements() select calibration;//获得标定的集合

                Calibration calibrations1 = new Calibration();//创建标定内容
                // j restarts at 0 for each version and indexes that version's Calibrations list.
                int j = 0;
                foreach (var calibration in calibrations)//遍历标定
                {
                    calibrations1 = new Calibration();
                    calibrations1.CalibrationFuctions = new List<Calibration_Fuction>();
                    calibrations1.Model = calibration.Attribute("module").Value.ToString();//获得标定的module
                    // The old module value is kept in calibrations1.Model before the attribute is
                    // replaced by the Model at position [i][j]. Assigning null to an XAttribute's
                    // Value throws ArgumentNullException, so every value copied back from
                    // CalibrationsW must be non-null.
                    calibration.Attribute("module").Value = CalibrationsW.CalibrationVersion[i].Calibrations[j].Model;
                    try
                    {
                        calibrations1.Button = calibration.Attribute("Button").Value.ToString();//获得标定的Button
                        calibrations1.Key = calibration.Attribute("Key").Value.ToString();//获得标定的Key
                    }
                    catch
                    {
                        calibrations1.Button = "";
                        calibrations1.Key = "";
                    }
                    // Button, Key and Role are read with the same defaults as in loading and are
                    // never written back.
                    try
                    {
                        calibrations1.Roles = calibration.Attribute("Role").Value.ToString();//获得标定的Role
                    }
                    catch
                    {
                        string roles = "";
                        for (int i1 = 1; i1 < 51; i1++)
                        {
                            roles += i1.ToString() + ",";
                        }
                        roles = roles.Substring(0, roles.Length - 1);
                        calibrations1.Roles = roles;
                    }
                    var Functions = from function in calibration.Elements() select function;//获得功能的集合

                    Calibration_Fuction calibrationfunction = new Calibration_Fuction();//创建标定功能
                    // k restarts for each calibration and indexes its CalibrationFuctions list.
                    int k = 0;
                    foreach (var function in Functions)//遍历功能集合
                    {
                        calibrationfunction = new Calibration_Fuction();
                        calibrationfunction.CalibrationGroup = new List<Calibration_Group>();
                        calibrationfunction.Name = function.Attribute("name").Value.ToString();//获得功能的名称
                        // A function's name and description are overwritten from the object at
                        // [i][j][k], while its image attribute keeps its value from the file.
                        function.Attribute("name").Value = CalibrationsW.CalibrationVersion[i].Calibrations[j].CalibrationFuctions[k].Name;
                        calibrationfunction.Description = function.Attribute("description").Value.ToString();//获得功能的描述
                        function.Attribute("description").Value = CalibrationsW.CalibrationVersion[i].Calibrations[j].CalibrationFuctions[k].Description;
                        calibrationfunction.Image = function.Attribute("image").Value.ToString();//获得功能图片的地址
                        var groups = from groupp in function.Elements() select groupp;//获得组的集合
                        // l restarts for each function and indexes its CalibrationGroup list.
                        int l = 0;
                        foreach (var group1 in groups)//遍历组的集合
                        {
                            // ca is the caller's own group at [i][j][k][l]. setGroup writes its
                            // values into the element and does not reassign ca, so that same
                            // object is added to the tree built here.
                            Calibration_Group ca = CalibrationsW.CalibrationVersion[i].Calibrations[j].CalibrationFuctions[k].CalibrationGroup[l];
                            setGroup(group1, ref ca, ref Parameters);
                            calibrationfunction.CalibrationGroup.Add(ca);
                            l++;
                        }
                        calibrations1.CalibrationFuctions.Add(calibrationfunction);
                        k++;
                    }
                    calibrationversion.Calibrations.Add(calibrations1);
                    j++;
                }
                Calibrations.CalibrationVersion.Add(calibrationversion);
                i++;
            }
            // A file that was read through XMLDecrypt is encrypted again, and -1 is returned when
            // that fails. It is only written after the whole tree has been walked, so an
            // exception anywhere leaves the file untouched.
            if (bok && !DiagEncrypt.DiagXMLDecrypt.XMLEncrypt(xDoc, ref xDoc))
            {
                return -1;
            }
            // For a plain file this writes the edited tree back unencrypted to the same path and
            // replaces the old contents.
            xDoc.Save(Path);

            // 0 means the tree was walked and saved.
            int returns = 0;
            return returns;
        }
        /// <summary>
        /// 功能 :  保存Prameters
        /// 日期 :  2017-06-17
        /// 参数 :  @node:参数集节点 @parammtersW:参数集 @ParametersW:参数集合
        /// 返回值 :  "success"
        /// </summary>
        public string setParams(XElement node, ref Calibration_Parameters parammtersW, ref List<Calibration_Parameter> ParametersW)
        {
            // Builds a new set from the element. parammtersW supplies the one value written back
            // for the set and its nested groups, and it is never reassigned.
            Calibration_Parameters parammters = new Calibration_Parameters();
            parammters.CalibrationParameter = new List<Calibration_Parameter>();
            parammters.CalibrationGroup = new List<Calibration_Group>();
            // group counts only the Group children seen so far and picks the matching entry of
            // parammtersW.CalibrationGroup. Parameter children do not advance it, so with children
            // Parameter, Group, Parameter, Group the two groups take entries 0 and 1.
            int group = 0;
            foreach (var theparameter in node.Elements())
            {
                if (theparameter.Name == "Parameter")
                {
                    // Parameter elements are parsed just as in getParams, but none of their
                    // attributes or text is written back to the file.
                    Calibration_Parameter parameter = new Calibration_Parameter();
                    parameter.Name = theparameter.Attribute("name").Value.ToString();//获得参数的name
                    parameter.FlagType = theparameter.Attribute("flagType").Value.ToString();//获得参数的flagType
                    parameter.Flag = theparameter.Attribute("flag").Value.ToString();//获得参数的flag
                    if (theparameter.Attribute("flag").Value.ToString().Contains(';'))
                    {
                        var flags = theparameter.Attribute("flag").Value.ToString().Split(';').ToList();
                        parameter.Flag = flags[0];
                        parameter.Flag1 = flags[1];
                    }
                    parameter.ParameterMemorySize = theparameter.Attribute("MemorySize").Value.ToString();//获得参数的MemorySize
                    parameter.ParameterConvertType = theparameter.Attribute("ConvertType").Value.ToString();//获得参数的ParameterConvertType
                    parameter.ParameterType = theparameter.Attribute("ParameterType").Value.ToString();//获得参数的ParameterType
                    if (parameter.ParameterType.Trim().ToUpper() == "BIT")
                    {
                        parameter.Startbit = theparameter.Attribute("Startbit").Value.ToString();//获得Startbit
                        parameter.Endbit = theparameter.Attribute("Endbit").Value.ToString();//获得Endbit
                    }
                    parameter.ParameterDefaultValue = theparameter.Attribute("defaultValue").Value.ToString();//获得参数的ParameterDefaultValue
                    parameter.ParameterFactor = theparameter.Attribute("factor").Value.ToString();//获得参数的ParameterFactor
                    parameter.ParameterOffset = theparameter.Attribute("offset").Value.ToString();//获得参数的ParameterOffset
                    parameter.ParameterValue = theparameter.Attribute("value").Value.ToString();//获得参数的ParameterValue
                    parameter.ParameterUnit = theparameter.Attribute("unit").Value.ToString();//获得参数的ParameterUnit
                    parameter.ParameterLength = theparameter.Attribute("length").Value.ToString();//获得参数的ParameterLength
                    parameter.ParameterDataType = theparameter.Attribute("dataType").Value.ToString();//获得参数的ParameterDataType
                    parameter.MaserAndSlave = theparameter.Attribute("MaserAndSlave").Value.ToString();
                    parameter.ParameterDescription = theparameter.Attribute("description").Value.ToString();//获得参数的ParameterDescription
                    parameter.ParameterImage = theparameter.Attribute("image").Value.ToString();//获得参数的ParameterImage
                    parameter.ParameterEOL = theparameter.Attribute("EOL").Value.ToString();//获得参数的ParameterEOL
                    parameter.Upper = theparameter.Attribute("upper").Value.ToString();//获得Upper
                    parameter.Lower = theparameter.Attribute("lower").Value.ToString();//获得Lower
                    parameter.Axis = theparameter.Attribute("axis").Value.ToString();//获得Axis
                    parameter.Coaxial = theparameter.Attribute("coaxial").Value.ToString();//获得Coaxial
                    parameter.Parameter_Value = theparameter.Value.ToString();//获得值
                    parameter.ColumnCount = 0;
                    if (parameter.MaserAndSlave.Contains(';'))
                    {
                        var maserandslaves = parameter.MaserAndSlave.ToString().Split(';').ToList();
                        parameter.Maser = maserandslaves[0];
                        parameter.Slave = maserandslaves[1];
                    }
                    else if (parameter.MaserAndSlave.ToUpper() == "TRUE")
                    {
                        parameter.Maser = "TRUE";
                        parameter.Slave = "TRUE";
                    }
                    else
                    {
                        parameter.Maser = "TRUE";
                        parameter.Slave = "FALSE";
                    }
                    parammters.CalibrationParameter.Add(parameter);
                    // Parameters here is the instance field, not ParametersW. Every parameter
                    // visited while saving is appended to it, and because nothing clears it, the
                    // list grows with each save made on the same instance.
                    Parameters.Add(parameter);
                }
                else if (theparameter.Name == "Group")
                {
                    Calibration_Group cg = parammtersW.CalibrationGroup[group];
                    // The nested setGroup call also receives the field as its list, so parameters
                    // at deeper levels are appended to the field too.
                    setGroup(theparameter, ref cg, ref Parameters);
                    parammters.CalibrationGroup.Add(cg);
                    group++;
                }
            }
            parammters.Type = node.Attribute("type").Value.ToString();
            // Only type is written back for a parameter set; key is read but keeps its value from
            // the file.
            node.Attribute("type").Value = parammtersW.Type;
            parammters.Parameterskey = node.Attribute("key").Value.ToString();
            return "success";
        }
        /// <summary>
        /// 功能 :  保存组的值
        /// 日期 :  2017-06-17
        /// 参数 :  @node:组节点 @cgs:组 @Parameters:参数集合
        /// 返回值 :  "success"
        /// </summary>
        public string setGroup(XElement node, ref Calibration_Group cgs, ref List<Calibration_Parameter> Parameters)
        {
            // cgs supplies the values written back and the nested sets, and it is never
            // reassigned, so the caller's reference still points at its own group afterwards.
            Calibration_Group cg = new Calibration_Group();
            cg.CalibrationParameters = new List<Calibration_Parameters>();
            // parammter counts only the Parameters children and indexes cgs.CalibrationParameters;
            // other children are skipped and do not advance it.
            int parammter = 0;
            foreach (var group in node.Elements())
            {
                if (group.Name == "Parameters")
                {
                    Calibration_Parameters parammters = cgs.CalibrationParameters[parammter];
                    setParams(group, ref parammters, ref Parameters);
                    cg.CalibrationParameters.Add(parammters);
                    parammter++;
                }
            }
            cg.GroupType = node.Attribute("type").Value.ToString();
            cg.GroupName = node.Attribute("name").Value.ToString();
            // name, description, default and Remark are replaced from cgs, while type, image and
            // key keep their file values. Each one is read before it is overwritten, and none of
            // the cgs values may be null.
            node.Attribute("name").Value = cgs.GroupName;
            cg.GroupDescription = node.Attribute("description").Value.ToString();
            node.Attribute("description").Value = cgs.GroupDescription;
            cg.GroupImage = node.Attribute("image").Value.ToString();
            cg.GroupDefault = node.Attribute("default").Value.ToString();
            node.Attribute("default").Value = cgs.GroupDefault;
            cg.GroupKey = node.Attribute("key").Value.ToString();
            cg.Remark = node.Attribute("Remark").Value.ToString();
            node.Attribute("Remark").Value = cgs.Remark;
            return "success";
        }
    }
}
