/*
 * Holds one exception record with a long user_id, an optional time, and name, description and
 * remark strings, each stored and returned unchanged.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIexception
    {
        #region Variables
        private long _exception_id;
        /// <summary>
        /// A long, like user_id in CSIdiagnosis and CSIlog, so values from the int user_id fields
        /// in other classes widen into it without a cast.
        /// </summary>
        private long _user_id;
        /// <summary>
        /// Nullable; the property of the same name is excepiton_time, so code or mappings that look
        /// it up by name must use that exact spelling.
        /// </summary>
        private DateTime? _excepiton_time;
        private string _exception_name;
        private string _exception_description;
        private string _exception_remark;
        #endregion

        #region Functions
        public CSIexception()
        {
        }//new


        public long exception_id
        {
            get { return _exception_id; }
            set { _exception_id = value; }
        }//exception_id

        public long user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }//user_id

        public DateTime? excepiton_time
        {
            get { return _excepiton_time; }
            set { _excepiton_time = value; }
        }//excepiton_time

        public string exception_name
        {
            get { return _exception_name; }
            set { _exception_name = value; }
        }//exception_name

        public string exception_description
        {
            get { return _exception_description; }
            set { _exception_description = value; }
        }//exception_description

        public string exception_remark
        {
            get { return _exception_remark; }
            set { _exception_remark = value; }
        }//exception_remark
        #endregion
    }
}
