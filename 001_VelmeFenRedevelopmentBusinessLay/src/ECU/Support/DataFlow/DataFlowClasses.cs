/*
 * Data model for live ECU data streams. DataFlow_Parameter_Vers pairs a version-info object with a
 * list of DataFlow_Parameter definitions, each of which can point to a DataFlow_Coefficients set.
 * DataFlow_Parameter_General wraps one such version together with the raw bytes, decoded strings,
 * masks and counts of each read pass. All members are plain fields behind pass-through properties,
 * with no parsing, validation or list creation, so callers must fill the related lists and counts
 * and keep them in step.
 */
using System;
using System.Collections.Generic;

namespace VelmeFen.Redevelopment.BusinessLayer.ECU.Support.DataFlow
{
    /// <summary>
    /// The six factors are stored as unparsed text and this class does no arithmetic, so any string
    /// is accepted and number parsing falls to the code that reads them. Factor_f is stored here
    /// even though it does not appear in the formula noted beside factor_a.
    /// </summary>
    public class DataFlow_Coefficients
    {
        string factor_a;//公式为(ay^2+by+c)/(dy+e)
        string factor_b;
        string factor_c;
        string factor_d;
        string factor_e;
        string factor_f;

        public string Factor_a
        {
            get { return factor_a; }
            set { factor_a = value; }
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
        public string Factor_d
        {
            get { return factor_d; }
            set { factor_d = value; }
        }
        public string Factor_e
        {
            get { return factor_e; }
            set { factor_e = value; }
        }

        public string Factor_f
        {
            get { return factor_f; }
            set { factor_f = value; }
        }
    }

    /// <summary>
    /// One data-stream item definition; every value, including bit positions, limits and data type,
    /// is a string, and Coefficients is null until one is assigned.
    /// </summary>
    public class DataFlow_Parameter
    {
        string condition;
        string scalecondition;
        string labelname;//别名
        string level;
        string groupread;
        string defaultchecked;
        string endian;
        string groupName;//数据分组
        string readby;
        string name;//SCR尿素传感器温度
        string fLAG;//取数据流（1181sf），读电控
        string parameterMemorySize;//长度
        /// <summary>
        /// StartBit and EndBit are text; nothing here checks that they parse or that they fall
        /// within ParameterMemorySize.
        /// </summary>
        string startBit;
        string endBit;
        string unit;//℃
        string cOMPU_METHOD;//计算方式（线性计算）
        string dATATYPE;//数值类型
        /// <summary>
        /// The limits are strings, so comparing a decoded value with MAXVALUE and MINVALUE needs
        /// both parsed first; as text, "9" sorts after "10".
        /// </summary>
        string mAXVALUE;//上限
        string mINVALUE;//下限
        string description;//SCR尿素传感器温度
        string calParameters;//对应的标定参数名
        /// <summary>
        /// Holds a reference, not a copy: if parameters share one coefficient object, a change made
        /// through one is seen by all.
        /// </summary>
        DataFlow_Coefficients coefficients;//计算系数
        string socketSign;//SOCKET标志
        string alarmFlag;//报警标志标志

        public string Condition
        {
            get { return condition; }
            set { condition = value; }
        }

        public string Scalecondition
        {
            get { return scalecondition; }
            set { scalecondition = value; }
        }

        public string LabelName
        {
            get { return labelname; }
            set { labelname = value; }
        }

        public string Level
        {
            get { return level; }
            set { level = value; }
        }

        public string GroupRead
        {
            get { return groupread; }
            set { groupread = value; }
        }

        public string DefaultChecked
        {
            get { return defaultchecked; }
            set { defaultchecked = value; }
        }

        public string ENDIAN
        {
            get { return endian; }
            set { endian = value; }
        }

        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }

        public string Readby
        {
            get { return readby; }
            set { readby = value; }
        }

        /// <summary>
        /// NAME, UNIT, DATATYPE and the other upper-case properties wrap fields whose names differ
        /// only in letter case, for example fLAG behind Flag.
        /// </summary>
        public string NAME
        {
            get { return name; }
            set { name = value; }
        }

        public string Flag
        {
            get { return fLAG; }
            set { fLAG = value; }
        }

        public string ParameterMemorySize
        {
            get { return parameterMemorySize; }
            set { parameterMemorySize = value; }
        }

        public string StartBit
        {
            get { return startBit; }
            set { startBit = value; }
        }

        public string EndBit
        {
            get { return endBit; }
            set { endBit = value; }
        }

        public string UNIT
        {
            get { return unit; }
            set { unit = value; }
        }

        public string COMPU_METHOD
        {
            get { return cOMPU_METHOD; }
            set { cOMPU_METHOD = value; }
        }

        public string DATATYPE
        {
            get { return dATATYPE; }
            set { dATATYPE = value; }
        }

        public string MAXVALUE
        {
            get { return mAXVALUE; }
            set { mAXVALUE = value; }
        }

        public string MINVALUE
        {
            get { return mINVALUE; }
            set { mINVALUE = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string CalParameters
        {
            get { return calParameters; }
            set { calParameters = value; }
        }

        public DataFlow_Coefficients Coefficients
        {
            get { return coefficients; }
            set { coefficients = value; }
        }

        public string SocketSign
        {
            get { return socketSign; }
            set { socketSign = value; }
        }

        public string AlarmFlag
        {
            get { return alarmFlag; }
            set { alarmFlag = value; }
        }
    }

    /// <summary>
    /// State of one data-stream reading session: the chosen version, the latest raw bytes and
    /// several per-pass lists. The byte masks and the select counts are independent fields, so
    /// whoever changes a mask entry must also adjust the matching count.
    /// </summary>
    public class DataFlow_Parameter_General
    {
        string dataReadTime;//新增ECUS数据流解析时间敏感  2016-04-01
        DataFlow_Parameter_Vers parameter_Vers;//数据流版本对象
        /// <summary>
        /// Null until assigned; the getter returns the live list, so appending through it changes
        /// this object's data in place.
        /// </summary>
        List<byte> recFlowValue;//每趟数据流数据
        /// <summary>
        /// Separate from RecFlowValue; nothing here keeps its length equal to the byte list or to
        /// the masks.
        /// </summary>
        List<string> anlysdFlowValue;//每趟数据流数据解析后值
        List<string> anlysdFlowValue4Chart;//每趟绘图数据流解析后值
        string anlysdTimeValue4Chart;//提取的用于绘图的时间数据
        /// <summary>
        /// A list of bytes rather than bools; the meaning of each byte value is set by the code
        /// that fills it.
        /// </summary>
        List<byte> recFlowSuccessMsk;//每趟成功数据流标志
        List<byte> dataSelectMsk;//每趟选中标志
        /// <summary>
        /// Not derived from DataSelectMsk: after three mask entries are set, this still reads 0
        /// until the caller sets it to 3.
        /// </summary>
        int dataSelectNumber;//每趟选中数量
        List<byte> data4ChartSelectMsk;//每趟绘图选中标志
        /// <summary>
        /// Follows the same rule as DataSelectNumber, but for the chart mask.
        /// </summary>
        int data4ChartSelectNumber;//每趟绘图选中数量
        List<int> dataInRowIndex;//默认显示条目在选中集合中的索引列表 //0未找到
        /// <summary>
        /// Reads 0 on a new object, because nothing here initialises it.
        /// </summary>
        int dataInAnalyseFlowIndex;//时间在选中集合中的索引  //1未找到

        /// <summary>
        /// A single string, not a per-pass list like the other values.
        /// </summary>
        string dataSource;//数据流来源 S2.3

        /// <summary>
        /// 数据流解析时间
        /// </summary>
        public string DataReadTime
        {
            get { return dataReadTime; }
            set { dataReadTime = value; }
        }

        /// <summary>
        /// 数据流版本对象
        /// </summary>
        public DataFlow_Parameter_Vers Parameter_Vers
        {
            get { return parameter_Vers; }
            set { parameter_Vers = value; }
        }
        /// <summary>
        /// 每趟数据流数据
        /// </summary>
        public List<byte> RecFlowValue
        {
            get { return recFlowValue; }
            set { recFlowValue = value; }
        }
        /// <summary>
        /// 每趟数据流数据解析后值
        /// </summary>
        public List<string> AnlysdFlowValue
        {
            get { return anlysdFlowValue; }
            set { anlysdFlowValue = value; }
        }
        /// <summary>
        /// 每趟绘图数据流数据
        /// </summary>
        public List<string> AnlysdFlowValue4Chart
        {
            get { return anlysdFlowValue4Chart; }
            set { anlysdFlowValue4Chart = value; }
        }
        /// <summary>
        /// 每趟绘图数据流时间数据
        /// </summary>
        public String AnlysdTimeValue4Chart
        {
            get { return anlysdTimeValue4Chart; }
            set { anlysdTimeValue4Chart = value; }
        }

        /// <summary>
        /// 每趟数据流读取成功标志
        /// </summary>
        public List<byte> RecFlowSuccessMsk
        {
            get { return recFlowSuccessMsk; }
            set { recFlowSuccessMsk = value; }
        }

        /// <summary>
        /// 数据流读取页面选中标志
        /// </summary>
        public List<byte> DataSelectMsk
        {
            get { return dataSelectMsk; }
            set { dataSelectMsk = value; }
        }

        /// <summary>
        /// 数据流读取页面选中数量
        /// </summary>
        public int DataSelectNumber
        {
            get { return dataSelectNumber; }
            set { dataSelectNumber = value; }
        }

        /// <summary>
        /// 数据流读取页面选中绘图标志
        /// </summary>
        public List<byte> Data4ChartSelectMsk
        {
            get { return data4ChartSelectMsk; }
            set { data4ChartSelectMsk = value; }
        }

        /// <summary>
        /// 数据流读取页面选中绘图数量
        /// </summary>
        public int Data4ChartSelectNumber
        {
            get { return data4ChartSelectNumber; }
            set { data4ChartSelectNumber = value; }
        }

        /// <summary>
        /// 默认显示条目在选中集合中的索引列表
        /// </summary>
        public List<int> DataInRowIndex
        {
            get { return dataInRowIndex; }
            set { dataInRowIndex = value; }
        }

        /// <summary>
        /// 时间在选中集合中的索引
        /// </summary>
        public int DataInAnalyseFlowIndex
        {
            get { return dataInAnalyseFlowIndex; }
            set { dataInAnalyseFlowIndex = value; }
        }

        /// <summary>
        /// 数据流来源 S2.3
        /// </summary>
        public string DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }
    }

    /// <summary>
    /// Joins version information with the full list of item definitions; DataFlow_Parameter_General
    /// reaches the item definitions only through this object.
    /// </summary>
    public class DataFlow_Parameter_Vers
    {
        DataFlow_Version versionInfor;//数据流版本信息
        List<DataFlow_Parameter> parameters;//数据流数据参数集合
        /// <summary>
        /// 数据流版本信息
        /// </summary>
        public DataFlow_Version VersionInfor
        {
            get { return versionInfor; }
            set { versionInfor = value; }
        }
        /// <summary>
        /// 数据流数据参数集合
        /// </summary>
        public List<DataFlow_Parameter> Parameters
        {
            // The getter returns the stored list itself, which is null until assigned.
            get { return parameters; }
            set { parameters = value; }
        }
    }
}
