/*
 * Holds the text strings, icon path, tip table and hardware rows for a main window as plain
 * settable fields, with no logic of its own. Every property is a bare field accessor: the getter
 * returns the field and the setter stores whatever it is given, including null, with no checks and
 * no change notice. A new instance has every field null and both collections absent, so whatever
 * fills it must set them before any consumer reads them. The two collection properties hand out
 * the stored instance itself, so changes made through a getter are seen by every holder of this
 * object.
 */
namespace DiagnosisFile_XML.XML_UI_MainForm
{
    /// <summary>
    /// XML实体类：XML_MainForm
    /// </summary>
    public class XML_MainForm
    {
        /// <summary>
        /// Each string field below starts as null and stays null until its property setter runs;
        /// nothing here supplies a default text.
        /// </summary>
        private string chineseName;
        private string version;
        private string iconPath;
        private string loadingText;
        private string diagnoseFromHereText;
        private string useInstructionText;
        private string fixHelpText;
        private string fixDirectText;
        private string userInforText;
        private string systemSetText;
        private string alertCaptionText;
        /// <summary>
        /// Key-to-text table; no dictionary is created in this class, so Tips returns null until a
        /// caller assigns one, and readers must allow for that.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> tips;
        /// <summary>
        /// Rows of strings kept as a list of lists; nothing here fixes the row count or requires
        /// rows to share a length, so a reader of Hardwares should check both before indexing, e.g.
        /// row 1 may hold 3 entries while row 0 holds 2.
        /// </summary>
        private System.Collections.Generic.List<System.Collections.Generic.List<string>> hardwares;

        /// <summary>
        /// diaghomeText is declared here but exposed by DiaghomeText further down, while
        /// runningText and itemQueryText are declared beside their own properties, so not every
        /// backing field sits in this block.
        /// </summary>
        private string diaghomeText;
        

        private string expertSystemSetText;
        private string expertSysPageGroupText;
        private string intelligentDiagSetText;
        private string dataViewSetText;
        /// <summary>
        /// 中文名称
        /// </summary>
        public string ChineseName
        {
            get
            {
                return chineseName;
            }

            set
            {
                chineseName = value;
            }
        }
        /// <summary>
        /// 版本号
        /// </summary>
        public string Version
        {
            get
            {
                return version;
            }

            set
            {
                version = value;
            }
        }
        /// <summary>
        /// 欢迎界面Icon路径
        /// </summary>
        public string IconPath
        {
            get
            {
                return iconPath;
            }

            set
            {
                iconPath = value;
            }
        }
        /// <summary>
        /// 加载提示文本
        /// </summary>
        public string LoadingText
        {
            get
            {
                return loadingText;
            }

            set
            {
                loadingText = value;
            }
        }
        /// <summary>
        /// 诊断向导
        /// </summary>
        public string DiagnoseFromHereText
        {
            get
            {
                return diagnoseFromHereText;
            }

            set
            {
                diagnoseFromHereText = value;
            }
        }
        /// <summary>
        /// 使用说明
        /// </summary>
        public string UseInstructionText
        {
            get
            {
                return useInstructionText;
            }

            set
            {
                useInstructionText = value;
            }
        }
        /// <summary>
        /// 维修帮助
        /// </summary>
        public string FixHelpText
        {
            get
            {
                return fixHelpText;
            }

            set
            {
                fixHelpText = value;
            }
        }
        /// <summary>
        /// 维修指南
        /// </summary>
        public string FixDirectText
        {
            get
            {
                return fixDirectText;
            }

            set
            {
                fixDirectText = value;
            }
        }
        /// <summary>
        /// 用户信息
        /// </summary>
        public string UserInforText
        {
            get
            {
                return userInforText;
            }

            set
            {
                userInforText = value;
            }
        }
        /// <summary>
        /// 系统设置
        /// </summary>
        public string SystemSetText
        {
            get
            {
                return systemSetText;
            }

            set
            {
                systemSetText = value;
            }
        }
        /// <summary>
        /// 弹出窗标题
        /// </summary>
        public string AlertCaptionText
        {
            get
            {
                return alertCaptionText;
            }

            set
            {
                alertCaptionText = value;
            }
        }
        /// <summary>
        /// 各个界面名称
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> Tips
        {
            // Returns the stored reference, not a copy: adding a key through Tips changes the
            // dictionary inside this object.
            get
            {
                return tips;
            }

            // Replaces the whole table; the previous dictionary is no longer reachable from this
            // object, while other holders of it keep their own reference.
            set
            {
                tips = value;
            }
        }
        /// <summary>
        /// 硬件信息
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.List<string>> Hardwares
        {
            // Same reference behaviour as Tips: editing an inner list through this getter edits
            // the data held here.
            get
            {
                return hardwares;
            }

            // Stores the list as given; assigning null clears it and later readers get null back.
            set
            {
                hardwares = value;
            }
        }
        /// <summary>
        /// 专家系统设置
        /// </summary>
        public string ExpertSystemSetText
        {
            get
            {
                return expertSystemSetText;
            }

            set
            {
                expertSystemSetText = value;
            }
        }
        /// <summary>
        /// 诊断页设置
        /// </summary>
        public string ExpertSysPageGroupText
        {
            get
            {
                return expertSysPageGroupText;
            }

            set
            {
                expertSysPageGroupText = value;
            }
        }
        /// <summary>
        /// 智能诊断设置
        /// </summary>
        public string IntelligentDiagSetText
        {
            get
            {
                return intelligentDiagSetText;
            }

            set
            {
                intelligentDiagSetText = value;
            }
        }
        /// <summary>
        /// 数据导出设置
        /// </summary>
        public string DataViewSetText
        {
            get
            {
                return dataViewSetText;
            }

            set
            {
                dataViewSetText = value;
            }
        }
        /// <summary>
        /// 诊断首页名称
        /// </summary>
        public string DiaghomeText
        {
            get
            {
                return diaghomeText;
            }

            set
            {
                diaghomeText = value;
            }
        }

        private string runningText;

        /// <summary>
        /// 功能测试
        /// </summary>
        public string RunningText
        {
            get
            {
                return runningText;
            }

            // Stores the value as is, with no trimming or null check, so an empty string and null
            // stay distinct to readers.
            set
            {
                runningText = value;
            }
        }

        private string itemQueryText;

        /// <summary>
        /// 项目查询
        /// </summary>
        public string ItemQueryText
        {
            get
            {
                return itemQueryText;
            }

            set
            {
                itemQueryText = value;
            }
        }
    }
}
