/*
 * Carries the remote-flash INI request screen's texts between the configuration file and the form.
 * Tips maps each tip item's key attribute to its text.
 */
namespace DiagnosisFile_XML.XML_UI_RemoteFlashINI
{
    /// <summary>
    /// 远程刷写INI制作请求实例化类
    /// </summary>
    public class XML_RemoteFlashINI
    {

        /// <summary>
        /// Read from and written to the AlertCaptionText element, not from an element with this
        /// property's name.
        /// </summary>
        public string FlayoutActionText { get; set; }//远程刷写INI制作请求标题
        public string EngineNumber { get; set; }//发动机号
        public string GetINI { get; set; }//获取INI文件
        public string Flash { get; set; }//刷写
        public string WriteDataHitMessageLabelControlText { get; set; }//刷写进度
        /// <summary>
        /// Null until assigned; the set method needs an entry here for every tip key in the file.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> Tips { get; set; }

        private string flayoutActionText;
        private string engineNumber;
        private string getINI;
        private string flash;
        private string writeDataHitMessageLabelControlText;
        private System.Collections.Generic.Dictionary<string, string> tips;

    }
}
