/*
 * Holds one basic data record: a long id, an int user_id, an optional upload time and several
 * strings. The properties only store and return values, so any format rules on these strings are
 * up to callers.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIbasicdata
    {
        #region Variables
        private long _basicdata_id;
        /// <summary>
        /// Declared int here, while CSIdiagnosis, CSIexception and CSIlog declare user_id as long,
        /// so a value above int.MaxValue (2,147,483,647) from one of those needs an explicit cast
        /// and would not fit.
        /// </summary>
        private int _user_id;
        private string _basicdata_property;
        private string _basicdata_person;
        /// <summary>
        /// Nullable, so an unset upload time reads null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _basicdata_uploadtime;
        private string _basicdata_version;
        private string _basicdata_remark;
        /// <summary>
        /// basicdata_a2l and basicdata_hex are plain strings; the setters neither check nor load
        /// whatever they hold.
        /// </summary>
        private string _basicdata_a2l;
        private string _basicdata_hex;
        private string _basicdata_name;
        #endregion

        #region Functions
        public CSIbasicdata()
        {
        }//new


        public long basicdata_id
        {
            get { return _basicdata_id; }
            set { _basicdata_id = value; }
        }//basicdata_id

        public int user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }//user_id

        public string basicdata_property
        {
            get { return _basicdata_property; }
            set { _basicdata_property = value; }
        }//basicdata_property

        public string basicdata_person
        {
            get { return _basicdata_person; }
            set { _basicdata_person = value; }
        }//basicdata_person

        public DateTime? basicdata_uploadtime
        {
            get { return _basicdata_uploadtime; }
            set { _basicdata_uploadtime = value; }
        }//basicdata_uploadtime

        public string basicdata_version
        {
            get { return _basicdata_version; }
            set { _basicdata_version = value; }
        }//basicdata_version

        public string basicdata_remark
        {
            get { return _basicdata_remark; }
            set { _basicdata_remark = value; }
        }//basicdata_remark

        public string basicdata_a2l
        {
            get { return _basicdata_a2l; }
            set { _basicdata_a2l = value; }
        }//basicdata_a2l

        public string basicdata_hex
        {
            get { return _basicdata_hex; }
            set { _basicdata_hex = value; }
        }//basicdata_hex

        public string basicdata_name
        {
            get { return _basicdata_name; }
            set { _basicdata_name = value; }
        }//basicdata_name
        #endregion
    }
}
