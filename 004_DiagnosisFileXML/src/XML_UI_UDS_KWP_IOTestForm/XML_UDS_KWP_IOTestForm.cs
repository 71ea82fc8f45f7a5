using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_UDS_KWP_IOTestForm
{
    /// <summary>
    /// Holder for the I/O test texts: the action text, the pop-up caption and the tips keyed by
    /// name.
    /// </summary>
    public class  XML_UDS_KWP_IOTestForm
    {
        private string flayoutActionText; //校验动作文字显示
        private string alertCaptionText;//多弹出窗口默认标题名
        /// <summary>
        /// Tips stays null until a parser or caller assigns it.
        /// </summary>
        private Dictionary<string, string> tips;
        #region 属性
         /// <summary>
        /// 返回值    string
        /// 功能描述  校验动作文字显示
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public  string FlayoutActionText
        {
            get { return flayoutActionText; }
            set { flayoutActionText = value; }
        }
        /// <summary>
        /// 返回值    string
        /// 功能描述  多弹出窗口默认标题名
        /// 不包含参数，仅有读方法和写方法
        /// </summary>
        public  string AlertCaptionText
        {
            get { return alertCaptionText; }
            set { alertCaptionText = value; }
        }

        /// <summary>
        /// 返回值    Dictionary<string, string>
        /// 功能描述  小贴士存储信息
        /// </summary>
        public Dictionary<string, string> Tips
        {
            // The getter returns the stored dictionary itself, so edits made through it change
            // this object.
            get { return tips; }
            set { tips = value; }
        }
        #endregion
    }
}
