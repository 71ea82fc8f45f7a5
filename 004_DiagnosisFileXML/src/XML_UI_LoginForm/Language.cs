/*
 * Holds one language entry as four public string fields, all null until assigned.
 */
using DiagSmartLog;

namespace DiagnosisFile_XML.XML_UI_LoginForm
{
    /// <summary>
    /// 语言容器
    /// </summary>
    public class Language
    {
        public string key;
        public string select;
        public string folderName;
        public string value;
    }
}
