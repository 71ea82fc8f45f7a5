/*
 * Plain data model for ECU calibration definitions, with no behaviour beyond property access and
 * shallow cloning. Calibration_Version sits at the top and holds Calibration entries. Each
 * Calibration holds Calibration_Fuction items, and each of those holds a list of
 * Calibration_Group. A group holds Calibration_Parameters, which in turn holds nested groups and
 * the leaf Calibration_Parameter records, so the tree can recurse to any depth. Calibration_Groups
 * and Calibration_Parameterss form a parallel shape with a single parameter block per group.
 * Almost every value is a string, and no class creates its own lists, so callers must assign lists
 * before adding items.
 */
using System;
using System.Collections.Generic;

namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support 
{
    /// <summary>
    /// One calibration entry with string attributes and its function list; every property reads or
    /// writes its field directly with no checks, so null and empty strings pass through unchanged.
    /// </summary>
    public class Calibration
    {
        string model;
        string roles;
        string button;
        string key;
        /// <summary>
        /// Null until a caller assigns it; the class never creates this list.
        /// </summary>
        List<Calibration_Fuction> calibrationFuctions;

        public string Model
        {
            get { return model; }
            set { model = value; }
        }

        public string Roles
        {
            get { return roles; }
            set { roles = value; }
        }

        /// <summary>
        /// Button and Key here are separate from the Button and Key on Calibration_Version; nothing
        /// copies values between the two levels.
        /// </summary>
        public string Button
        {
            get { return button; }
            set { button = value; }
        }

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        public List<Calibration_Fuction> CalibrationFuctions
        {
            get { return calibrationFuctions; }
            set { calibrationFuctions = value; }
        }
    }

    /// <summary>
    /// One function under a Calibration; its groups are Calibration_Group objects, not the
    /// Calibration_Groups shape further down.
    /// </summary>
    public class Calibration_Fuction
    {
        string name;
        string description;
        string image;
        List<Calibration_Group> calibrationGroup;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Image
        {
            get { return image; }
            set { image = value; }
        }

        /// <summary>
        /// Holds Calibration_Group items, so each group reached from here carries the
        /// [Serializable] attribute and a Clone method.
        /// </summary>
        public List<Calibration_Group> CalibrationGroup
        {
            get { return calibrationGroup; }
            set { calibrationGroup = value; }
        }
    }

    /// <summary>
    /// Alternative group shape: it has no remark or key, is not marked [Serializable], and holds
    /// one Calibration_Parameterss object instead of a list of Calibration_Parameters.
    /// </summary>
    public class Calibration_Groups
    {
        string groupType;
        string groupName;
        string groupDefault;
        string groupdescription;
        string groupimage;
        /// <summary>
        /// Null until assigned; the getter returns the stored reference, so changes made through it
        /// are seen by every holder of that object.
        /// </summary>
        Calibration_Parameterss calibrationParameterss;

        public string GroupType
        {
            get { return groupType; }
            set { groupType = value; }
        }

        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }

        public string GroupDefault
        {
            get { return groupDefault; }
            set { groupDefault = value; }
        }

        public string GroupDescription
        {
            get { return groupdescription; }
            set { groupdescription = value; }
        }


        public string GroupImage
        {
            get { return groupimage; }
            set { groupimage = value; }
        }

        public Calibration_Parameterss CalibrationParameterss
        {
            get { return calibrationParameterss; }
            set { calibrationParameterss = value; }
        }
    }

    /// <summary>
    /// Marked [Serializable], so runtime serializers that honour the attribute write every private
    /// field, including the ones with no comment.
    /// </summary>
    [Serializable]
    public class Calibration_Parameter 
    {
        string version;//数据版本
        string name;//标定参数
        string flagType;
        string flag;//0x0A23
        string flag1;//01 B0 03 00
        /// <summary>
        /// Bit positions are held as text; nothing here parses them or checks their order.
        /// </summary>
        string startbit;
        string endbit;
        string Parameterkind;
        string Parametertype;
        string ParameterconvertType;
        string ParameterdefaultValue;
        /// <summary>
        /// Factor and offset are strings as well, so any arithmetic needs the caller to parse them
        /// and handle text that won't parse.
        /// </summary>
        string Parameterfactor;
        string Parameteroffset;
        /// <summary>
        /// Parametervalue, Parametervalue1 and Parameter_value are three separate fields behind
        /// ParameterValue, ParameterValue1 and Parameter_Value; writing one leaves the others
        /// unchanged.
        /// </summary>
        string Parametervalue;
        string upper;
        string lower;
        string Parametervalue1;
        string Parameterunit;
        string Parametereol;
        string ParametermemorySize;//长度
        string Parameterlength;
        string ParameterdataType;//所属数据类型
        string maserAndSlave;
        string Parameterdescription;//标定说明
        string calculationmethod;//计算方法
        string Parameterimage;//图像

        string Parameter_value;
        string parameter_record;//标定参数历史记录
        string factor_e;
        string axis;//表格轴方向
        string coaxial;//表格行列方向
        string factor_b;
        string factor_c;
        string factor_f;

        string maser;//一代曲线主ID
        /// <summary>
        /// columnCount and columncount are separate fields: the int ColumnCount defaults to 0 and
        /// the string Columncount to null, and setting one does not update the other.
        /// </summary>
        int columnCount;//一代曲线列数
        string columncount;
        string slave;//一代曲线从ID


        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        public string Name 
        {
            get { return name; }
            set {name = value; }
        }

        public string FlagType
        {
            get { return flagType; }
            set { flagType = value; }
        }

        public string Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        public string Flag1
        {
            get { return flag1; }
            set { flag1 = value; }
        }

        public string Startbit
        {
            get { return startbit; }
            set { startbit = value; }
        }

        public string Endbit
        {
            get { return endbit; }
            set { endbit = value; }
        }

        /// <summary>
        /// Several fields start with an upper-case letter and differ from their properties only in
        /// the case of later letters, for example field Parametertype behind property
        /// ParameterType; C# treats these as distinct names.
        /// </summary>
        public string ParameterKind
        {
            get { return Parameterkind; }
            set { Parameterkind = value; }
        }

        public string ParameterType
        {
            get { return Parametertype; }
            set {Parametertype = value; }
        }

        public string ParameterConvertType
        {
            get { return ParameterconvertType; }
            set { ParameterconvertType = value; }
        }

        public string ParameterDefaultValue
        {
            get { return ParameterdefaultValue; }
            set { ParameterdefaultValue = value; }
        }

        public string ParameterFactor
        {
            get { return Parameterfactor; }
            set { Parameterfactor = value; }
        }

        public string ParameterOffset
        {
            get { return Parameteroffset; }
            set { Parameteroffset = value; }
        }

        public string ParameterValue
        {
            get { return Parametervalue; }
            set { Parametervalue = value; }
        }

        public string Upper
        {
            get { return upper; }
            set { upper = value; }
        }

        public string Lower
        {
            get { return lower; }
            set { lower = value; }
        }

        public string ParameterValue1
        {
            get { return Parametervalue1; }
            set { Parametervalue1 = value; }
        }

        public string ParameterUnit
        {
            get { return Parameterunit; }
            set { Parameterunit = value; }
        }

        public string ParameterEOL
        {
            get { return Parametereol; }
            set { Parametereol = value; }
        }

        public string ParameterMemorySize
        {
            get { return ParametermemorySize; }
            set { ParametermemorySize = value; }
        }

        public string ParameterLength 
        {
            get { return Parameterlength; }
            set { Parameterlength = value; }
        }

        public string ParameterDataType
        {
            get { return ParameterdataType; }
            set {ParameterdataType = value; }
        }

        public string MaserAndSlave
        {
            get { return maserAndSlave; }
            set { maserAndSlave = value; }
        }

        public string ParameterDescription
        {
            get { return Parameterdescription; }
            set { Parameterdescription = value; }
        }

        public string CalculationMethod
        {
            get { return calculationmethod; }
            set { calculationmethod = value; }
        }

        public string ParameterImage
        {
            get { return Parameterimage; }
            set { Parameterimage = value; }
        }

        public string Parameter_Value
        {
            get { return Parameter_value; }
            set { Parameter_value = value; }
        }

        public string Parameter_record
        {
            get { return parameter_record; }
            set { parameter_record = value; }
        }

        public string Factor_e
        {
            get { return factor_e; }
            set { factor_e = value; }
        }

        public string Axis
        {
            get { return axis; }
            set { axis = value; }
        }

        public string Coaxial
        {
            get { return coaxial; }
            set { coaxial = value; }
        }

        public string Factor_b
        {
            get { return factor_b; }
            set { factor_b = value; }
        }

        public string Factor_c
        {
            get { return factor_c; }
            set { factor_c = value; }
        }

        public string Factor_f
        {
            get { return factor_f; }
            set { factor_f = value; }
        }

        public string Maser
        {
            get { return maser; }
            set { maser = value; }
        }

        public int ColumnCount
        {
            get { return columnCount; }
            set { columnCount = value; }
        }

        /// <summary>
        /// Differs from ColumnCount only in letter case, but the two properties are bound to
        /// different fields.
        /// </summary>
        public string Columncount
        {
            get { return columncount; }
            set { columncount = value; }
        }

        public string Slave
        {
            get { return slave; }
            set { slave = value; }
        }

        /// <summary>
        /// MemberwiseClone copies each field into a new object, and every field is an immutable
        /// string or an int, so changes to the copy never reach the original. The copy is returned
        /// as object, so callers cast it to Calibration_Parameter. This is a plain public method on
        /// a class that does not declare ICloneable.
        /// </summary>
        public Object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Serializable group holding a list of Calibration_Parameters; GroupKey and Remark exist only
    /// on this shape, not on Calibration_Groups.
    /// </summary>
    [Serializable]
    public class Calibration_Group 
    {
        string groupType;
        string groupName;
        string groupDefault;
        string groupdescription;
        string remark;//备注
        string groupimage;
        string groupkey;

        /// <summary>
        /// Null until assigned; each element can contain nested groups, which makes the tree
        /// recursive.
        /// </summary>
        List<Calibration_Parameters> calibrationParameters;

        public string GroupType
        {
            get { return groupType; }
            set { groupType = value; }
        }

        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }

        public string GroupDefault
        {
            get { return groupDefault; }
            set { groupDefault = value; }
        }

        public string GroupDescription
        {
            get { return groupdescription; }
            set { groupdescription = value; }
        }

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        public string GroupImage
        {
            get { return groupimage; }
            set { groupimage = value; }
        }

        public string GroupKey
        {
            get { return groupkey; }
            set { groupkey = value; }
        }


        public List<Calibration_Parameters> CalibrationParameters
        {
            get { return calibrationParameters; }
            set { calibrationParameters = value; }
        }


        /// <summary>
        /// Shallow copy: the new group shares the same CalibrationParameters list object, so adding
        /// or removing items through the clone changes the original's list too. To separate them,
        /// assign a new list on the clone.
        /// </summary>
        public Object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Container between a group and its leaves that holds both child groups and parameters; it is
    /// the only class in this file that declares ICloneable.
    /// </summary>
    public class Calibration_Parameters : System.ICloneable
    {
        string type;
        string parameterskey;
        /// <summary>
        /// A group's parameters can hold further groups, so code that walks the tree must recurse
        /// and should expect either list to be null.
        /// </summary>
        List<Calibration_Group> calibrationGroup;
        List<Calibration_Parameter> Calibrationparameter;

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Parameterskey
        {
            get { return parameterskey; }
            set { parameterskey = value; }
        }

        public List<Calibration_Group> CalibrationGroup
        {
            get { return calibrationGroup; }
            set { calibrationGroup = value; }
        }

        public List<Calibration_Parameter> CalibrationParameter 
        {
            get { return Calibrationparameter; }
            set { Calibrationparameter = value; }
        }

        /// <summary>
        /// The same shallow copy as the group clone: both lists stay shared with the original, so
        /// edits to their contents show up in both objects.
        /// </summary>
        public Object Clone()
        {
            return this.MemberwiseClone();
        }
    }
    /// <summary>
    /// Counterpart of Calibration_Parameters used by Calibration_Groups, with no key property and
    /// no Clone method.
    /// </summary>
    public class Calibration_Parameterss
    {
        string type;
        List<Calibration_Group> calibrationGroup;

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public List<Calibration_Group> CalibrationGroup
        {
            get { return calibrationGroup; }
            set { calibrationGroup = value; }
        }
        List<Calibration_Parameter> calibrationParameter;
        public List<Calibration_Parameter> CalibrationParameter
        {
            get { return calibrationParameter; }
            set { calibrationParameter = value; }
        }
    }

    /// <summary>
    /// Top of the calibration tree: a flat set of string settings for one version, with
    /// Calibrations holding the entries below it.
    /// </summary>
    public class Calibration_Version
    {
        string version;
        string length;
        string datatype;
        string calibrationtype;
        string uploadpath;
        string ecutype;
        /// <summary>
        /// The address offset, endian and related settings are strings too; nothing here converts
        /// them to numbers or checks their format.
        /// </summary>
        string addressoffset;
        string flag;
        string flagType;
        string convertMethod;
        string endian;
        string endianFlag;
        string repeatWrite;
        string button;
        string key;
        string a2lpath;
        string eolpath;
        string displayStyle;

        string addOffsetLength;//S2010特有,用来区分：真正的地址数据头部是否还包含两个字节的地址偏移部分
        string sequence;//号机的顺序标定标志

        /// <summary>
        /// Null until assigned, like every list in these classes; walking down from here reaches
        /// Calibration, Calibration_Fuction, Calibration_Group, Calibration_Parameters and finally
        /// Calibration_Parameter.
        /// </summary>
        List<Calibration> calibrations;

        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        public string Length
        {
            get { return length; }
            set { length = value; }
        }

        public string DataType
        {
            get { return datatype; }
            set { datatype = value; }
        }

        public string Calibrationtype
        {
            get { return calibrationtype; }
            set { calibrationtype = value; }
        }

        public string Uploadpath
        {
            get { return uploadpath; }
            set { uploadpath = value; }
        }

        public string ECUType
        {
            get { return ecutype; }
            set { ecutype = value; }
        }

        public string Addressoffset
        {
            get { return addressoffset; }
            set { addressoffset = value; }
        }

        /// <summary>
        /// FLAG and FLAGType differ from the Flag and FlagType properties of Calibration_Parameter
        /// only by case and belong to a different class; the two are not linked.
        /// </summary>
        public string FLAG
        {
            get { return flag; }
            set { flag = value; }
        }

        public string FLAGType
        {
            get { return flagType; }
            set { flagType = value; }
        }

        public string ConvertMethod
        {
            get { return convertMethod; }
            set { convertMethod = value; }
        }

        public string ENDIAN
        {
            get { return endian; }
            set { endian = value; }
        }

        public string ENDIANFlag
        {
            get { return endianFlag; }
            set { endianFlag = value; }
        }

        public string RepeatWrite
        {
            get { return repeatWrite; }
            set { repeatWrite = value; }
        }

        public string Button
        {
            get { return button; }
            set { button = value; }
        }

        public string Key
        {
            get { return key; }
            set { key = value; }
        }
        public string A2LPath
        {
            get { return a2lpath; }
            set { a2lpath = value; }
        }
        public string EOLPath
        {
            get { return eolpath; }
            set { eolpath = value; }
        }

        public string DisplayStyle
        {
            get { return displayStyle; }
            set { displayStyle = value; }
        }

        public string AddOffsetLength
        {
            get { return addOffsetLength; }
            set { addOffsetLength = value; }
        }

        public string Sequence
        {
            get { return sequence; }
            set { sequence = value; }
        }

        /// <summary>
        /// The getter hands out the stored list itself, so callers that add to it change this
        /// version's content directly.
        /// </summary>
        public List<Calibration> Calibrations
        {
            get { return calibrations; }
            set { calibrations = value; }
        }
    }
}
