/*
 * Holds the file locations a protocol stack is loaded from. These are the demo and normal analysis
 * files, the service-layer config, the business and service layer files, the data-link config with
 * its type label, and the seed-to-key unlock algorithm file. All values are plain strings stored
 * as given. Nothing here checks that a file exists or opens it, and each value stays null until
 * assigned.
 */
namespace UILViewSupport.UILDiagSetting
{
    public class UILDiagConfig_Protocol
    {
        /// <summary>
        /// 演示协议分析文件
        /// </summary>
        string demoProtocolAnalysePath;
        /// <summary>
        /// Sits beside ProtocolAnalysePath the way DemoPath sits beside Path in
        /// UILDiagConfig_Analyse; this class does not pick between them.
        /// </summary>
        public string DemoProtocolAnalysePath
        {
            get
            {
                return demoProtocolAnalysePath;
            }

            set
            {
                demoProtocolAnalysePath = value;
            }
        }

        /// <summary>
        /// 协议库解析文件
        /// </summary>
        string protocolAnalysePath;
        public string ProtocolAnalysePath
        {
            get
            {
                return protocolAnalysePath;
            }

            set
            {
                protocolAnalysePath = value;
            }
        }

        /// <summary>
        /// 服务层配置文件
        /// </summary>
        string protocolConfigPath;
        public string ProtocolConfigPath
        {
            get
            {
                return protocolConfigPath;
            }

            set
            {
                protocolConfigPath = value;
            }
        }

        /// <summary>
        /// 业务层文件
        /// </summary>
        string protocolBussinessPath;
        public string ProtocolBussinessPath
        {
            get
            {
                return protocolBussinessPath;
            }

            set
            {
                protocolBussinessPath = value;
            }
        }

        /// <summary>
        /// 服务层文件
        /// </summary>
        string protocolServicePath;
        public string ProtocolServicePath
        {
            get
            {
                return protocolServicePath;
            }

            set
            {
                protocolServicePath = value;
            }
        }

        /// <summary>
        /// 数据链路配置文件
        /// </summary>
        string protocolDataLinkPath;
        public string ProtocolDataLinkPath
        {
            get
            {
                return protocolDataLinkPath;
            }

            set
            {
                protocolDataLinkPath = value;
            }
        }

        /// <summary>
        /// 数据链路配置-类型
        /// </summary>
        string protocolDataLinkType;
        /// <summary>
        /// Unlike its neighbours, this is a type label for the data-link configuration rather than
        /// a path, and it is kept as unchecked text.
        /// </summary>
        public string ProtocolDataLinkType
        {
            get
            {
                return protocolDataLinkType;
            }

            set
            {
                protocolDataLinkType = value;
            }
        }

        /// <summary>
        /// 解锁加密算法
        /// </summary>
        string seed2KeyPath;
        /// <summary>
        /// Only the algorithm file's location is kept here; no seed or key value passes through
        /// this class.
        /// </summary>
        public string Seed2KeyPath
        {
            get
            {
                return seed2KeyPath;
            }

            set
            {
                seed2KeyPath = value;
            }
        }

    }
}
