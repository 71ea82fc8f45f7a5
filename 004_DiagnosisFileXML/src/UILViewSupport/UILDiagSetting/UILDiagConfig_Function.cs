/*
 * Gathers one diagnosis function's settings into a mutable property bag that extends
 * UILDiagConfig_General. It holds the per-item entries, the ECU name and protocol, and the
 * adapter, analysis and protocol module objects. It also holds the demo and read-order strings,
 * the version strings, and the DataTables for ECU info, DTCs, freeze frames and statistics. Every
 * property is a plain field wrapper with no checks, so each value is null, or its type's default,
 * until assigned. References are stored and handed out, not copied.
 */
using DiagnosisFile_XML.XML_DiagSetting;
using System.Collections.Generic;
using System.Data;
using VelmeFen.Redevelopment.BusinessLayer;

namespace UILViewSupport.UILDiagSetting
{
    /// <summary>
    /// 功能配置类
    /// </summary>
    public class UILDiagConfig_Function : UILDiagConfig_General
    {
        #region 生命周期模块
        // 生命周期索引
        private List<UILDiagConfig_Function_Health> function_Health;
        /// <summary>
        /// The getter returns the stored list itself, so entries a caller adds or removes are seen
        /// through this object too. The list is null if nothing assigned it.
        /// </summary>
        public List<UILDiagConfig_Function_Health> Function_Health
        {
            get
            {
                return function_Health;
            }

            set
            {
                function_Health = value;
            }
        }
        #endregion

        #region 配置参数
        // 诊断目标系统名称，如 WP4.1GH ECU
        string eCUS_Name;
        public string ECUS_Name
        {
            get
            {
                return eCUS_Name;
            }

            set
            {
                eCUS_Name = value;
            }
        }

        // 协议类型
        private ECUProtocolType protocolType;
        /// <summary>
        /// This is the typed protocol for the whole function. Each UILDiagConfig_Function_Health
        /// item carries its own ProtocolType, and nothing here keeps the two in step.
        /// </summary>
        public ECUProtocolType ProtocolType
        {
            get
            {
                return protocolType;
            }

            set
            {
                protocolType = value;
            }
        }

        /// <summary>
        /// 多协议
        /// </summary>
        string multi_protocolType;
        /// <summary>
        /// Kept as free text beside the typed ProtocolType; this class neither parses it nor links
        /// it to that property.
        /// </summary>
        public string Multi_protocolType
        {
            get
            {
                return multi_protocolType;
            }

            set
            {
                multi_protocolType = value;
            }
        }
        #endregion

        #region 通讯加载属性
        /// <summary>
        /// The module objects here are held by reference. One UILDiagConfig_Adapter,
        /// UILDiagConfig_Analyse or UILDiagConfig_Protocol instance may therefore be shared with a
        /// UILDiagConfig_Function_Health item and edited through either.
        /// </summary>
        UILDiagConfig_Adapter adapter;
        public UILDiagConfig_Adapter Adapter
        {
            get
            {
                return adapter;
            }

            set
            {
                adapter = value;
            }
        }

        UILDiagConfig_Analyse analyse;
        // 协议分析模块
        public UILDiagConfig_Analyse Analyse
        {
            get
            {
                return analyse;
            }

            set
            {
                analyse = value;
            }
        }

        UILDiagConfig_Protocol protocol;
        // 协议加载模块
        public UILDiagConfig_Protocol Protocol
        {
            get
            {
                return protocol;
            }

            set
            {
                protocol = value;
            }
        }

        private string tipFunction;
        public string TipFunction
        {
            get
            {
                return tipFunction;
            }

            set
            {
                tipFunction = value;
            }
        }

        /// <summary>
        /// 是否启用演示模式
        /// </summary>
        string demoModeEnable;
        /// <summary>
        /// Stored as a string rather than a bool, so what counts as enabled is up to whoever reads
        /// it; no value is checked here.
        /// </summary>
        public string DemoModeEnable
        {
            get
            {
                return demoModeEnable;
            }

            set
            {
                demoModeEnable = value;
            }
        }

        /// <summary>
        /// ECU读取顺序
        /// </summary>
        string eCUS_ReadSequence;
        /// <summary>
        /// Kept as one unparsed string; this class imposes no format on the order.
        /// </summary>
        public string ECUS_ReadSequence
        {
            get
            {
                return eCUS_ReadSequence;
            }

            set
            {
                eCUS_ReadSequence = value;
            }
        }
        #endregion

        #region 其他
        /// <summary>
        /// ECU版本信息
        /// </summary>
        List<string> ecuVersions;
        public List<string> EcuVersions
        {
            get
            {
                return ecuVersions;
            }

            set
            {
                ecuVersions = value;
            }
        }
        #endregion

        #region 诊断数据
        // ECUINFO数据源
        private DataTable table_ecuInfo;
        public DataTable Table_ecuInfo
        {
            get { return table_ecuInfo; }
            set { table_ecuInfo = value; }
        }

        // DTC数据源
        private DataTable table_dtc;
        public DataTable Table_dtc
        {
            get { return table_dtc; }
            set { table_dtc = value; }
        }

        // FREEZEFRAME数据源
        private DataTable table_freezeframe;
        public DataTable Table_freezeframe
        {
            get { return table_freezeframe; }
            set { table_freezeframe = value; }
        }

        // STATISTICS数据源
        private List<DataTable> table_statistics;
        /// <summary>
        /// Statistics use a list of DataTables rather than the single tables above, and both the
        /// list and its tables are returned by reference.
        /// </summary>
        public List<DataTable> Table_statistics
        {
            get { return table_statistics; }
            set { table_statistics = value; }
        }

        /// <summary>
        /// 触发器库位置
        /// </summary>
        string triggerspath;
        public string Triggerspath
        {
            get
            {
                return triggerspath;
            }

            set
            {
                triggerspath = value;
            }
        }
        #endregion
    }
}
