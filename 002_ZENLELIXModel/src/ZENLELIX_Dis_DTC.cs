using System.Xml.Serialization;

namespace ZENLELIX.Model
{
    /// <summary>
    /// 发动机件代码老化定义版下的DtcDefinition.ini文件中的实体类
    /// </summary>
    public class ZENLELIX_Dis_DTC
    {

        /// <summary>
        /// DTC名称
        /// </summary>
        private string flag;
        /// <summary>
        /// DTC解释
        /// </summary>
        private string discription;
        /// <summary>
        /// DTC危害程度
        /// </summary>
        private string degree;
        /// <summary>
        /// DTC维修建议
        /// </summary>
        private string fixservice;
        /// <summary>
        /// DTC可能的原因
        /// </summary>
        private string reason;
        /// <summary>
        /// DTC可能的结果
        /// </summary>
        private string result;
        /// <summary>
        /// DTC可能的原因的详DTC解
        /// </summary>
        private string method;
        /// <summary>
        /// DTC可能的原因的注意事项
        /// </summary>
        private string methodattention;
        /// <summary>
        ///  DTC相关的数据流
        /// </summary>
        private string relatedDataflow;
        /// <summary>
        ///  DTC可能的原因的图片路径
        /// </summary>
        private string picturePath;
        /// <summary>
        /// DTC相关的科室
        /// </summary>
        private string relatedDepartment;
        /// <summary>
        /// DTC相关的案例
        /// </summary>
        private string relatedCase;

        /// <summary>
        /// DTC名称
        /// </summary>
        public string Flag
        {
            // Every one of the twelve values starts null, so a DTC with only Flag set returns null
            // for the other eleven. Nothing here enforces that Flag is unique or present.
            get
            {
                return flag;
            }

            set
            {
                flag = value;
            }
        }

        #region 字段描述信息方法
        /// <summary>
        /// DTC解释
        /// </summary>
        public string Discription
        {
            // Discription is spelled this way in both the field and the property, so callers must
            // use that exact name.
            get
            {
                return discription;
            }

            set
            {
                discription = value;
            }
        }
        /// <summary>
        /// DTC危害程度
        /// </summary>
        public string Degree
        {
            // Degree is text. No range or scale is checked, so ranking by severity needs the
            // caller to parse it.
            get
            {
                return degree;
            }

            set
            {
                degree = value;
            }
        }
        /// <summary>
        /// DTC维修建议
        /// </summary>
        public string Fixservice
        {
            get
            {
                return fixservice;
            }

            set
            {
                fixservice = value;
            }
        }
        /// <summary>
        /// DTC可能的原因
        /// </summary>
        public string Reason
        {
            get
            {
                return reason;
            }

            set
            {
                reason = value;
            }
        }

        #endregion

        #region 实体
        /// <summary>
        /// DTC可能的结果
        /// </summary>
        public string Result
        {
            get
            {
                return result;
            }

            set
            {
                result = value;
            }
        }
        /// <summary>
        /// DTC可能的原因的详DTC解
        /// </summary>
        public string Method
        {
            get
            {
                return method;
            }

            set
            {
                method = value;
            }
        }
        /// <summary>
        /// DTC可能的原因的注意事项
        /// </summary>
        public string Methodattention
        {
            get
            {
                return methodattention;
            }

            set
            {
                methodattention = value;
            }
        }
        /// <summary>
        /// DTC相关的数据流
        /// </summary>
        public string RelatedDataflow
        {
            // RelatedDataflow is a plain string and is not linked by type to any
            // ZENLELIX_Parse_MonitorGroup entry.
            get
            {
                return relatedDataflow;
            }

            set
            {
                relatedDataflow = value;
            }
        }
        /// <summary>
        /// DTC可能的原因的图片路径
        /// </summary>
        public string PicturePath
        {
            // PicturePath is stored as given. It is neither checked to exist nor resolved against
            // any folder here.
            get
            {
                return picturePath;
            }

            set
            {
                picturePath = value;
            }
        }

        /// <summary>
        /// DTC相关的科室
        /// </summary>
        public string RelatedDepartment
        {
            get
            {
                return relatedDepartment;
            }

            set
            {
                relatedDepartment = value;
            }
        }
        /// <summary>
        /// DTC相关的案例
        /// </summary>
        public string RelatedCase
        {
            get
            {
                return relatedCase;
            }

            set
            {
                relatedCase = value;
            }
        }
        #endregion
    }
}
