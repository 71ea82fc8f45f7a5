/*
 * Holds four default settings for clearing trouble codes: session, mode, function group and a
 * security access value. Each is a string property over a private field, so any parsing, such as
 * turning a session value into a number, happens in the caller. Unlike the CSI entity classes,
 * this class is not marked [Serializable].
 */
using System.Xml.Serialization;

namespace ZENLELIX.Model
{
    /// <summary>
    /// ClearDTC.ini文件配置项实体类
    /// </summary>
    public class ZENLELIX_ClearDTCConfig
    {
        /// <summary>
        /// 清DTC默认诊断会话
        /// </summary>
        private string session;
        /// <summary>
        /// 清DTC默认诊断模式
        /// </summary>
        private string mode;
        /// <summary>
        /// 清DTC默认功能组
        /// </summary>
        private string groupdtc;
        /// <summary>
        /// 清DTC默认权限绕过值
        /// </summary>
        private string securityaccess;

        /// <summary>
        /// 清DTC默认诊断会话
        /// </summary>
        public string Session
        {
            get
            {
                // Returns null until a value is assigned, since the constructor sets nothing.
                return session;
            }

            set
            {
                session = value;
            }
        }
        /// <summary>
        /// 清DTC默认诊断模式
        /// </summary>
        public string Mode
        {
            get
            {
                return mode;
            }

            set
            {
                mode = value;
            }
        }
        /// <summary>
        /// 清DTC默认功能组
        /// </summary>
        public string Groupdtc
        {
            get
            {
                return groupdtc;
            }

            set
            {
                groupdtc = value;
            }
        }
        /// <summary>
        /// 清DTC默认权限绕过值
        /// </summary>
        public string Securityaccess
        {
            get
            {
                // Stored as plain text; this class neither checks nor transforms the value.
                return securityaccess;
            }

            set
            {
                securityaccess = value;
            }
        }
    }
}
