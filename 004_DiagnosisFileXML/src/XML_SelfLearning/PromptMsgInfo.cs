using DiagnosisFile_XML;

namespace DiagnosisFile_XML.XML_SelfLearning
{
    /// <summary>
    /// 自学习属性设置
    /// </summary>
    public  struct PromptMsgInfo
    {
        /// <summary>
        /// 动作类型 
        /// </summary>
        public string st;
        /// <summary>
        /// 锁定界面 
        /// </summary>
        public bool LockDisp;
        /// <summary>
        /// 使能按键 
        /// </summary>
        public string enableBtn;
        /// <summary>
        /// 按键消息申明 
        /// </summary>
        public string btnCmd;
        /// <summary>
        /// 表格布局 
        /// </summary>
        public string display;
        /// <summary>
        /// 描述 
        /// </summary>
        public string description;
    }
}
