/*
 * Describes one diagnosis item inside a UILDiagConfig_Function. It mirrors the parent's protocol
 * type, adapter, analysis and protocol module objects and demo flag, so an item can carry its own
 * loading setup. It sits in the DiagnosisFile_XML.XML_DiagSetting namespace yet reuses the
 * UILViewSupport module classes. Its values stay null or default until assigned.
 */
using UILViewSupport.UILDiagSetting;
using VelmeFen.Redevelopment.BusinessLayer;

namespace DiagnosisFile_XML.XML_DiagSetting
{
    /// <summary>
    /// 诊断功能项的配置类
    /// </summary>
    public class UILDiagConfig_Function_Health : UILDiagConfig_General
    {
        #region 已读取配置属性

        // 协议类型
        private ECUProtocolType protocolType;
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
        /// 设备加载
        /// </summary>
        UILDiagConfig_Adapter adapter;
        /// <summary>
        /// Held by reference, so assigning the parent's adapter object here shares it rather than
        /// copying it.
        /// </summary>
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


        /// <summary>
        /// 协议分析加载
        /// </summary>
        UILDiagConfig_Analyse analyse;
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



        /// <summary>
        /// 协议加载模块
        /// </summary>
        UILDiagConfig_Protocol protocol;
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


        /// <summary>
        /// 是否启用演示模式
        /// </summary>
        string demoModeEnable;
        /// <summary>
        /// A string, as in the parent class, with no rule here for which value enables demo mode.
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

        #endregion
    }


}
