using System.Xml.Serialization;

namespace ZENLELIX.Model
{
    /// <summary>
    /// 通用服务2000版本或老化版本下的InformationTable.ini文件对应的实体类
    /// </summary>
    public class ZENLELIX_Dis_Infor
    {

        /// <summary>
        /// 读取到的
        /// </summary>
        private string readby;
        /// <summary>
        /// 解析标识
        /// </summary>
        private string fLAG;
        /// <summary>
        /// 解析名称
        /// </summary>
        private string nAME;
        /// <summary>
        /// 解析起始字节
        /// </summary>
        private string startbit;
        /// <summary>
        /// 解析结束字节
        /// </summary>
        private string endbit;
        /// <summary>
        /// 解析换算方法
        /// </summary>
        private string convertMethod;
        /// <summary>
        /// 解析单位
        /// </summary>
        private string unit;

        /// <summary>
        /// 读取到的
        /// </summary>
        public string Readby
        {
            // Readby holds the read command as text, and this class neither validates nor sends
            // it.
            get
            {
                return readby;
            }

            set
            {
                readby = value;
            }
        }
        /// <summary>
        /// 解析标识
        /// </summary>
        public string FLAG
        {
            // FLAG and NAME are separate, so the identifier and the display name may differ.
            get
            {
                return fLAG;
            }

            set
            {
                fLAG = value;
            }
        }
        /// <summary>
        /// 解析名称
        /// </summary>
        public string NAME
        {
            get
            {
                return nAME;
            }

            set
            {
                nAME = value;
            }
        }
        /// <summary>
        /// 解析起始字节
        /// </summary>
        public string Startbit
        {
            // Startbit and Endbit are text, and their range and order are not checked here.
            get
            {
                return startbit;
            }

            set
            {
                startbit = value;
            }
        }
        /// <summary>
        /// 解析结束字节
        /// </summary>
        public string Endbit
        {
            get
            {
                return endbit;
            }

            set
            {
                endbit = value;
            }
        }
        /// <summary>
        /// 解析换算方法
        /// </summary>
        public string ConvertMethod
        {
            // ConvertMethod is a string code interpreted by the caller.
            // ZENLELIX_Parse_MonitorVersion documents codes 0, 1 and 2 for its own ConvertMethod.
            get
            {
                return convertMethod;
            }

            set
            {
                convertMethod = value;
            }
        }
        /// <summary>
        /// 解析单位
        /// </summary>
        public string Unit
        {
            // Unit is text only and has no effect on how the value is converted in this class.
            get
            {
                return unit;
            }

            set
            {
                unit = value;
            }
        }
    }
}
