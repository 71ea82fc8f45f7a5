using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_DataCollection
{
    /// <summary>
    /// Fields are kept as loaded strings; visiable is a string, not a bool, so its text must be
    /// compared by the caller. content is null unless assigned.
    /// </summary>
    public struct UI_DataCollection
    {
        /// <summary>
        /// 类型 
        /// </summary>
        public string controltype;
        /// <summary>
        /// 显示/隐藏 
        /// </summary>
        public string visiable;
        /// <summary>
        /// 显示文本 
        /// </summary>
        public string labelText;
        /// <summary>
        /// 显示的内容 
        /// </summary>
        public List<string> content;
        
    }
}
