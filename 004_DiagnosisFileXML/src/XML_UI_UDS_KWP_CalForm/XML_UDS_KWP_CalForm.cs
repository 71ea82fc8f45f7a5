/*
 * Carries the fourteen text values and the Tips table of a UDS_KWPForm section between
 * Parse_XML_UDS_KWP_CalForm and its callers. Each string property matches a child element of the
 * same name that parse_XML_UDS_KWP_CalForm reads and set_XML_UDS_KWP_CalForm writes back, and Tips
 * mirrors the key-attributed children of the Tips element. The accessors only store and return
 * fields, so any rule on values comes from those two methods: after a successful parse every
 * property is set, and before a save every string must be non-null and Tips must cover each key in
 * the file.
 */
namespace DiagnosisFile_XML.XML_UI_UDS_KWP_CalForm
{
    /// <summary>
    /// XML实体类：XML_UDS_KWP_CalForm
    /// </summary>
    public class XML_UDS_KWP_CalForm
    {
        /// <summary>
        /// The link between a property and its XML element is the element name string in the
        /// parser, not this field order, so reordering fields here changes nothing in the file.
        /// </summary>
        private string flayoutActionText;
        private string alertCaptionText;
        private string defaultSelect;
        private string noParameterOperate;
        private string downloadButton;
        private string direFlashButton;
        private string creatINIButton;
        private string flashINIButton;
        private string browseUIButton;
        private string iNIDirecButton;
        private string resetDefaultButton;
        private string readButton;
        private string positiveSelect;
        private string negativeSelect;
        /// <summary>
        /// Null in a new instance; the parser assigns a fresh dictionary, which is empty when the
        /// file has no Tips entries.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> tips;
        /// <summary>
        /// 弹窗动作标题
        /// </summary>
        public string FlayoutActionText
        {
            get
            {
                return flayoutActionText;
            }

            set
            {
                flayoutActionText = value;
            }
        }
        /// <summary>
        /// 弹窗标题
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
        /// 默认诊断功能选择项
        /// </summary>
        public string DefaultSelect
        {
            // DefaultSelect, PositiveSelect and NegativeSelect are stored as raw element text;
            // nothing here parses them or checks them against one another.
            get
            {
                return defaultSelect;
            }

            set
            {
                defaultSelect = value;
            }
        }
        /// <summary>
        /// 无参功能的selectItem选择
        /// </summary>
        public string NoParameterOperate
        {
            get
            {
                return noParameterOperate;
            }

            set
            {
                noParameterOperate = value;
            }
        }
        /// <summary>
        /// 下载按键
        /// </summary>
        public string DownloadButton
        {
            get
            {
                return downloadButton;
            }

            set
            {
                downloadButton = value;
            }
        }
        /// <summary>
        /// 直接刷写UI按键
        /// </summary>
        public string DireFlashButton
        {
            get
            {
                return direFlashButton;
            }

            set
            {
                direFlashButton = value;
            }
        }
        /// <summary>
        /// 创建INI文件按键
        /// </summary>
        public string CreatINIButton
        {
            get
            {
                return creatINIButton;
            }

            set
            {
                creatINIButton = value;
            }
        }
        /// <summary>
        /// 刷写INI文件按键
        /// </summary>
        public string FlashINIButton
        {
            get
            {
                return flashINIButton;
            }

            set
            {
                flashINIButton = value;
            }
        }
        /// <summary>
        /// 浏览二进制UI文件按键
        /// </summary>
        public string BrowseUIButton
        {
            get
            {
                return browseUIButton;
            }

            set
            {
                browseUIButton = value;
            }
        }
        /// <summary>
        /// INI文件目录按键
        /// </summary>
        public string INIDirecButton
        {
            get
            {
                return iNIDirecButton;
            }

            set
            {
                iNIDirecButton = value;
            }
        }
        /// <summary>
        /// 复位到原有按键
        /// </summary>
        public string ResetDefaultButton
        {
            get
            {
                return resetDefaultButton;
            }

            set
            {
                resetDefaultButton = value;
            }
        }
        /// <summary>
        /// 读取数据按键
        /// </summary>
        public string ReadButton
        {
            get
            {
                return readButton;
            }

            set
            {
                readButton = value;
            }
        }
        /// <summary>
        /// 正向选择按键
        /// </summary>
        public string PositiveSelect
        {
            get
            {
                return positiveSelect;
            }

            set
            {
                positiveSelect = value;
            }
        }
        /// <summary>
        /// 反向选择按键
        /// </summary>
        public string NegativeSelect
        {
            get
            {
                return negativeSelect;
            }

            set
            {
                negativeSelect = value;
            }
        }
        /// <summary>
        /// tips提示内容
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> Tips
        {
            // Returns the live dictionary, so edits made through it before a save are what
            // set_XML_UDS_KWP_CalForm writes, though that method reads only the keys already in
            // the file.
            get
            {
                return tips;
            }

            // Assigning null here makes a later save return -1 as soon as the file has any Tips
            // entry, because each entry's lookup goes through this dictionary.
            set
            {
                tips = value;
            }
        }
    }
}
