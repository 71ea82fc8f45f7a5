using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_Demo.DTC
{
    /// <summary>
    /// 冻结帧数据
    /// </summary>
    public struct FREEZEFRAME
    {
        /// <summary>
        /// Description, value and unit are all text, so a freeze frame value is shown as stored and
        /// never converted here.
        /// </summary>
        public string Description;

        public string Value;

        public string Unit;
    }
}

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_Demo.DataFlow
{
    /// <summary>
    /// 数据流参数信息
    /// </summary>
    public struct DATAFLOW
    {
        /// <summary>
        /// 变量名 
        /// </summary>
        public string NAME;
        /// <summary>
        /// 单位 
        /// </summary>
        public string UNIT;
        /// <summary>
        /// 多语言 
        /// </summary>
        public List<string> Value;

    }
}
namespace DiagnosisFile_XML.XML_UI_UDS_KWP_Demo.EngineInfo
{
    /// <summary>
    /// 路试界面 发动机信息 UIParaStruct
    /// </summary>
    public struct INFO
    {
        ///<summary>
        ///项名称
        ///</summary>
        public string name;

        ///<summary>
        ///数据值
        ///</summary>
        public string value;
    }
}
