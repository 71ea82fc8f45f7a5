/*
 * Holds one log entry with an optional time, a name, a long user_id, a description and a remark,
 * each stored and returned as set.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIlog
    {
        #region Variables
        private long _log_id;
        /// <summary>
        /// Nullable, so an entry built without a time reads null; nothing here stamps the current
        /// time when the object is created.
        /// </summary>
        private DateTime? _log_time;
        private string _log_name;
        /// <summary>
        /// A long, so an int user_id from CSIbasicdata, CSIcompose or CSIdcm widens into it
        /// implicitly.
        /// </summary>
        private long _user_id;
        private string _log_description;
        private string _log_remark;
        #endregion

        #region Functions
        public CSIlog()
        {
        }//new


        public long log_id
        {
            get { return _log_id; }
            set { _log_id = value; }
        }//log_id

        public DateTime? log_time
        {
            get { return _log_time; }
            set { _log_time = value; }
        }//log_time

        public string log_name
        {
            get { return _log_name; }
            set { _log_name = value; }
        }//log_name

        public long user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }//user_id

        public string log_description
        {
            get { return _log_description; }
            set { _log_description = value; }
        }//log_description

        public string log_remark
        {
            get { return _log_remark; }
            set { _log_remark = value; }
        }//log_remark
        #endregion
    }
}
