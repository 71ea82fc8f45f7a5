/*
 * Holds the caption, label and tip strings for a query screen about INI release history, as
 * get/set properties over private fields. Every field starts null and nothing in this class sets
 * them, so the object stays empty until a caller assigns each property. The string properties map
 * one to one onto their fields. The two collections, QueryMethods and Tips, are handed out by
 * reference, so a change made through a list or dictionary from a getter is seen by every holder
 * of this object.
 */
namespace DiagnosisFile_XML.XML_UI_EMASQueryIniReleaseHis
{
    public class XML_EMASQueryIniReleaseForm
    {
        #region 变量定义与构造函数
        /// <summary>
        /// These caption and label texts stay null until assigned, so a caller that shows them
        /// directly must handle null.
        /// </summary>
        private string alertCaptionText = null;
        private string releaseQueryButton = null;
        private string userNameText = null;
        private string engNumberText = null;
        private string requestUserNameText = null;
        private string requestDateText = null;
        private string releaseTimesText = null;
        private string releaseTimesLeftText = null;
        private string releaseUserText = null;
        private string loginuser = null;
        private string query = null;

        /// <summary>
        /// Column texts for the INI record; like the fields above, null by default.
        /// </summary>
        private string iniNameText = null;
        private string iniDescriptionText = null;
        private string iniIdText = null;
        private string iniVersionText = null;
        private string iniReleaseDateText = null; 

        /// <summary>
        /// Query method labels in insertion order; null until a list is assigned, so enumerating it
        /// before that throws NullReferenceException.
        /// </summary>
        private System.Collections.Generic.List<string> queryMethods = null;
        /// <summary>
        /// Tip text by key; null until assigned, so a lookup before that throws
        /// NullReferenceException, and a lookup of an absent key throws KeyNotFoundException.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> tips = null; 
        #endregion
        #region 属性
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

        public string ReleaseQueryButton
        {
            get
            {
                return releaseQueryButton;
            }

            set
            {
                releaseQueryButton = value;
            }
        }

        public string UserNameText
        {
            get
            {
                return userNameText;
            }

            set
            {
                userNameText = value;
            }
        }

        public string EngNumberText
        {
            get
            {
                return engNumberText;
            }

            set
            {
                engNumberText = value;
            }
        }

        public string RequestUserNameText
        {
            get
            {
                return requestUserNameText;
            }

            set
            {
                requestUserNameText = value;
            }
        }

        public string RequestDateText
        {
            get
            {
                return requestDateText;
            }

            set
            {
                requestDateText = value;
            }
        }

        public string ReleaseTimesText
        {
            get
            {
                return releaseTimesText;
            }

            set
            {
                releaseTimesText = value;
            }
        }

        public string ReleaseTimesLeftText
        {
            get
            {
                return releaseTimesLeftText;
            }

            set
            {
                releaseTimesLeftText = value;
            }
        }

        public string ReleaseUserText
        {
            get
            {
                return releaseUserText;
            }

            set
            {
                releaseUserText = value;
            }
        }

        public string Loginuser
        {
            get
            {
                return loginuser;
            }

            set
            {
                loginuser = value;
            }
        }

        public string Query
        {
            get
            {
                return query;
            }

            set
            {
                query = value;
            }
        }

        public string ININameText
        {
            get
            {
                return iniNameText;
            }

            set
            {
                iniNameText = value;
            }
        }

        public string INIDescriptionText
        {
            get
            {
                return iniDescriptionText;
            }

            set
            {
                iniDescriptionText = value;
            }
        }

        public string INIIdText
        {
            get
            {
                return iniIdText;
            }

            set
            {
                iniIdText = value;
            }
        }

        public string INIVersionText
        {
            get
            {
                return iniVersionText;
            }

            set
            {
                iniVersionText = value;
            }
        }

        public string INIReleaseDateText
        {
            get
            {
                return iniReleaseDateText;
            }

            set
            {
                iniReleaseDateText = value;
            }
        }

        /// <summary>
        /// Returns the stored list itself; the setter replaces it outright and accepts null.
        /// </summary>
        public System.Collections.Generic.List<string> QueryMethods
        {
            get
            {
                return queryMethods;
            }

            set
            {
                queryMethods = value;
            }
        }

        /// <summary>
        /// Returns the stored dictionary itself; assigning a new one drops every earlier entry from
        /// this object.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> Tips
        {
            get
            {
                return tips;
            }

            set
            {
                tips = value;
            }
        }
        #endregion
    }
}
