/*
 * Describes one monitored data item together with the group it belongs to. It carries group-level
 * settings (condition, read command, endianness, level, group read, names, default selection) and
 * item-level settings (name, flag, byte range, unit, conversion method, data type, limits,
 * description and calculation parameters). Everything is a string except COMPU_PARAMS, so the
 * class interprets nothing and callers parse every value. Group-level values live in each
 * instance, so items that share a GroupName each hold their own copy, and nothing here keeps those
 * copies equal.
 */
using System.Collections.Generic;

namespace ZENLELIX.Model
{
    /// <summary>
    /// 监控项分组
    /// </summary>
    public class ZENLELIX_Parse_MonitorGroup
    {
        /// <summary>
        /// 条件枚举值，条件满足时才进行相关项读取
        /// </summary>
        private string _condition;
        /// <summary>
        /// 看换算方法计算公式分类，如果换算方法为-1时，通过条目判断调用相应公式转化返回值
        /// </summary>
        private string _scalecondition;
        /// <summary>
        /// 读取该分组命令
        /// </summary>
        private string _readby;
        /// <summary>
        /// 分组大端小端
        /// </summary>
        private string _ENDIAN;
        /// <summary>
        /// A string like the others and null until assigned. This class fixes no meaning for its
        /// values.
        /// </summary>
        private string _Level;
        /// <summary>
        /// 分组读取
        /// </summary>
        private string _GroupRead;
        /// <summary>
        /// 组名
        /// </summary>
        private string _GroupName;
        /// <summary>
        /// 默认显示读取该组
        /// </summary>
        private string _DefaultChecked;
        /// <summary>
        /// 界面组名，并支持多语言
        /// </summary>
        private string _LabelName;
        /// <summary>
        /// 数据流名称
        /// </summary>
        private string _NAME;
        /// <summary>
        /// 数据流标识
        /// </summary>
        private string _FLAG;
        /// <summary>
        /// 数据在流中的起始字节
        /// </summary>
        private string _StartBit;
        /// <summary>
        /// 数据在流中的结束字节
        /// </summary>
        private string _EndBit;
        /// <summary>
        /// 数据单位
        /// </summary>
        private string _UNIT;
        /// <summary>
        /// 换算方法
        /// </summary>
        private string _COMPU_METHOD;
        /// <summary>
        /// 数据类型（用作计算的系数，单项类型的话，一个系数）
        /// </summary>
        private string _DATATYPE;
        /// <summary>
        /// 数据流最小值
        /// </summary>
        private string _MINVALUE;
        /// <summary>
        /// 数据最大值
        /// </summary>
        private string _MAXVALUE;
        /// <summary>
        /// 描述
        /// </summary>
        private string _Description;
        /// <summary>
        /// 计算参数1
        /// </summary>
        private string _COMPU_PARAMS_a;
        /// <summary>
        /// 计算参数2
        /// </summary>
        private string _COMPU_PARAMS_b;
        /// <summary>
        /// 计算参数3
        /// </summary>
        private string _COMPU_PARAMS_c;
        /// <summary>
        /// 计算参数4
        /// </summary>
        private string _COMPU_PARAMS_d;
        /// <summary>
        /// 计算参数5
        /// </summary>
        private string _COMPU_PARAMS_e;
        /// <summary>
        /// 计算参数6
        /// </summary>
        private string _COMPU_PARAMS_f;
        /// <summary>
        /// 系数
        /// </summary>
        private List<ZENLELIX_Parse_MonitorFactor> _COMPU_PARAMS;



        /// <summary>
        /// 条件枚举值，条件满足时才进行相关项读取
        /// </summary>
        public string condition
        {
            get
            {
                // condition holds the enumeration value as text, so the caller must parse it or
                // compare it as a string to match it against an enumeration.
                return _condition;
            }

            set
            {
                _condition = value;
            }
        }
        /// <summary>
        /// 看换算方法计算公式分类，如果换算方法为-1时，通过条目判断调用相应公式转化返回值
        /// </summary>
        public string scalecondition
        {
            get
            {
                // scalecondition only matters alongside COMPU_METHOD, but the class does not link
                // the two, so setting one never changes the other.
                return _scalecondition;
            }

            set
            {
                _scalecondition = value;
            }
        }
        /// <summary>
        /// 读取该分组命令
        /// </summary>
        public string readby
        {
            // readby here belongs to the group. ZENLELIX_Parse_MonitorVersion has its own readby,
            // and nothing in either class decides which one is used.
            get
            {
                return _readby;
            }

            set
            {
                _readby = value;
            }
        }
        /// <summary>
        /// 分组大端小端
        /// </summary>
        public string ENDIAN
        {
            get
            {
                // This is the group's endianness. ZENLELIX_Parse_MonitorVersion also has
                // ENDIAN4FLAG and ENDIAN4DATAFLOW, and this class does not decide which one wins.
                return _ENDIAN;
            }

            set
            {
                _ENDIAN = value;
            }
        }
        public string Level
        {
            get
            {
                return _Level;
            }

            set
            {
                _Level = value;
            }
        }
        /// <summary>
        /// 分组读取
        /// </summary>
        public string GroupRead
        {
            get
            {
                // GroupRead is text, and the values it may take are not fixed here.
                return _GroupRead;
            }

            set
            {
                _GroupRead = value;
            }
        }
        /// <summary>
        /// 组名
        /// </summary>
        public string GroupName
        {
            get
            {
                // GroupName and LabelName are independent strings, so renaming the label for
                // another language leaves GroupName unchanged.
                return _GroupName;
            }

            set
            {
                _GroupName = value;
            }
        }
        /// <summary>
        /// 默认显示读取该组
        /// </summary>
        public string DefaultChecked
        {
            get
            {
                // DefaultChecked is text, not a bool, so "1", "true" and "True" are all different
                // values to a string comparison.
                return _DefaultChecked;
            }

            set
            {
                _DefaultChecked = value;
            }
        }
        /// <summary>
        /// 界面组名，并支持多语言
        /// </summary>
        public string LabelName
        {
            get
            {
                return _LabelName;
            }

            set
            {
                _LabelName = value;
            }
        }
        /// <summary>
        /// 数据流名称
        /// </summary>
        public string NAME
        {
            get
            {
                // NAME names the data item, not the group; GroupName holds the group's name.
                return _NAME;
            }

            set
            {
                _NAME = value;
            }
        }
        /// <summary>
        /// 数据流标识
        /// </summary>
        public string FLAG
        {
            get
            {
                // This FLAG identifies the data item. The FLAG of ZENLELIX_Parse_MonitorVersion
                // holds the 0/1 mode code instead, so the two must not be confused.
                return _FLAG;
            }

            set
            {
                _FLAG = value;
            }
        }
        /// <summary>
        /// 数据在流中的起始字节
        /// </summary>
        public string StartBit
        {
            get
            {
                // StartBit and EndBit are strings. For example, "4" and "5" must be parsed to
                // integers before they can locate bytes in the stream.
                return _StartBit;
            }

            set
            {
                _StartBit = value;
            }
        }
        /// <summary>
        /// 数据在流中的结束字节
        /// </summary>
        public string EndBit
        {
            get
            {
                // Nothing checks that EndBit is at or after StartBit, so a reversed or missing
                // pair is stored as given.
                return _EndBit;
            }

            set
            {
                _EndBit = value;
            }
        }
        /// <summary>
        /// 数据单位
        /// </summary>
        public string UNIT
        {
            get
            {
                return _UNIT;
            }

            set
            {
                _UNIT = value;
            }
        }
        /// <summary>
        /// 换算方法
        /// </summary>
        public string COMPU_METHOD
        {
            get
            {
                // COMPU_METHOD is text, so the -1 case named for scalecondition arrives as the
                // string "-1", not an integer.
                return _COMPU_METHOD;
            }

            set
            {
                _COMPU_METHOD = value;
            }
        }
        /// <summary>
        /// 数据类型（用作计算的系数，单项类型的话，一个系数）
        /// </summary>
        public string DATATYPE
        {
            get
            {
                // DATATYPE is a string and is not checked against the parameter fields or the
                // COMPU_PARAMS list.
                return _DATATYPE;
            }

            set
            {
                _DATATYPE = value;
            }
        }
        /// <summary>
        /// 数据流最小值
        /// </summary>
        public string MINVALUE
        {
            get
            {
                // MINVALUE and MAXVALUE are strings, so an ordinal comparison puts "10" before
                // "9". Parse both before any range check.
                return _MINVALUE;
            }

            set
            {
                _MINVALUE = value;
            }
        }
        /// <summary>
        /// 数据最大值
        /// </summary>
        public string MAXVALUE
        {
            get
            {
                // Null here means no maximum was set, which differs from a maximum of "0".
                return _MAXVALUE;
            }

            set
            {
                _MAXVALUE = value;
            }
        }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get
            {
                return _Description;
            }

            set
            {
                _Description = value;
            }
        }
        /// <summary>
        /// 计算参数1
        /// </summary>
        public string COMPU_PARAMS_a
        {
            get
            {
                // The six parameters a to f are single values held directly on the item. They are
                // independent of the entries in COMPU_PARAMS, so setting one does not update the
                // other.
                return _COMPU_PARAMS_a;
            }

            set
            {
                _COMPU_PARAMS_a = value;
            }
        }
        /// <summary>
        /// 计算参数2
        /// </summary>
        public string COMPU_PARAMS_b
        {
            get
            {
                return _COMPU_PARAMS_b;
            }

            set
            {
                _COMPU_PARAMS_b = value;
            }
        }
        /// <summary>
        /// 计算参数3
        /// </summary>
        public string COMPU_PARAMS_c
        {
            get
            {
                return _COMPU_PARAMS_c;
            }

            set
            {
                _COMPU_PARAMS_c = value;
            }
        }
        /// <summary>
        /// 计算参数4
        /// </summary>
        public string COMPU_PARAMS_d
        {
            get
            {
                return _COMPU_PARAMS_d;
            }

            set
            {
                _COMPU_PARAMS_d = value;
            }
        }
        /// <summary>
        /// 计算参数5
        /// </summary>
        public string COMPU_PARAMS_e
        {
            get
            {
                return _COMPU_PARAMS_e;
            }

            set
            {
                _COMPU_PARAMS_e = value;
            }
        }
        /// <summary>
        /// 计算参数6
        /// </summary>
        public string COMPU_PARAMS_f
        {
            get
            {
                // COMPU_PARAMS_f is the last of the six. Like the others, an unset parameter reads
                // null, not "0".
                return _COMPU_PARAMS_f;
            }

            set
            {
                _COMPU_PARAMS_f = value;
            }
        }
        /// <summary>
        /// 系数
        /// </summary>
        public List<ZENLELIX_Parse_MonitorFactor> COMPU_PARAMS
        {
            get
            {
                // Null until a list is assigned, so callers must check for null before iterating.
                // An assigned empty list means there are no parameter sets.
                return _COMPU_PARAMS;
            }

            set
            {
                // The setter keeps the list reference it is given, so later changes to that list
                // show through this property.
                _COMPU_PARAMS = value;
            }
        }
    }
}
