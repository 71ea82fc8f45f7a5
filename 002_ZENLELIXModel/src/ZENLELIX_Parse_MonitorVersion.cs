/*
 * Describes one version of monitor definitions: the version string, the read command, the
 * conversion-method code, the FLAG mode code, two endianness settings, a Button setting and the
 * list of ZENLELIX_Parse_MonitorGroup items. Every value except Group is a string, so callers
 * compare or parse them; the class itself only stores them.
 */
using System.Collections.Generic;

namespace ZENLELIX.Model
{
    public class ZENLELIX_Parse_MonitorVersion
    {
        /// <summary>
        /// 监控项版本
        /// </summary>
        private string _version;
        /// <summary>
        /// 读取该版本所用到的命令
        /// </summary>
        private string _readby;
        /// <summary>
        /// 换算方法，0代表十六进制字符串，1代表十六进制，2代表有符号数
        /// </summary>
        private string _ConvertMethod;
        /// <summary>
        /// 0代表DataSteam，1代表ControlList里的名称
        /// </summary>
        private string _FLAG;
        /// <summary>
        /// ControlList里的有效数据大小端
        /// </summary>
        private string _ENDIAN4FLAG;
        /// <summary>
        /// DataItem大小端
        /// </summary>
        private string _ENDIAN4DATAFLOW;
        /// <summary>
        /// 是否换为DataButton格式
        /// </summary>
        private string _Button;
        /// <summary>
        /// Null until assigned. Each entry carries its own readby and ENDIAN, so version-level and
        /// item-level settings coexist, and no rule here chooses between them.
        /// </summary>
        private List<ZENLELIX_Parse_MonitorGroup> _Group;

        /// <summary>
        /// 监控项版本
        /// </summary>
        public string version
        {
            get
            {
                return _version;
            }

            set
            {
                _version = value;
            }
        }
        /// <summary>
        /// 读取该版本所用到的命令
        /// </summary>
        public string readby
        {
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
        /// 换算方法，0代表十六进制字符串，1代表十六进制，2代表有符号数
        /// </summary>
        public string ConvertMethod
        {
            get
            {
                // Codes other than 0, 1 and 2 are stored without complaint, and "01" differs from
                // "1" under string comparison.
                return _ConvertMethod;
            }

            set
            {
                _ConvertMethod = value;
            }
        }
        /// <summary>
        /// 0代表DataSteam，1代表ControlList里的名称
        /// </summary>
        public string FLAG
        {
            get
            {
                // FLAG only records which source the names come from; this class holds no
                // ControlList or data stream itself.
                return _FLAG;
            }

            set
            {
                _FLAG = value;
            }
        }
        /// <summary>
        /// ControlList里的有效数据大小端
        /// </summary>
        public string ENDIAN4FLAG
        {
            get
            {
                // The two endianness strings are independent, so one version may use different
                // byte orders for ControlList data and for DataItem values.
                return _ENDIAN4FLAG;
            }

            set
            {
                _ENDIAN4FLAG = value;
            }
        }
        /// <summary>
        /// DataItem大小端
        /// </summary>
        public string ENDIAN4DATAFLOW
        {
            get
            {
                return _ENDIAN4DATAFLOW;
            }

            set
            {
                _ENDIAN4DATAFLOW = value;
            }
        }
        /// <summary>
        /// 是否换为DataButton格式
        /// </summary>
        public string Button
        {
            get
            {
                // Button is text, so its yes/no meaning depends on the values the caller compares
                // against.
                return _Button;
            }

            set
            {
                _Button = value;
            }
        }
        public List<ZENLELIX_Parse_MonitorGroup> Group
        {
            get
            {
                return _Group;
            }

            set
            {
                _Group = value;
            }
        }
    }
}
