/*
 * Holds one diagnosis record with a long user_id, a non-nullable time and two strings, each passed
 * straight through its property.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIdiagnosis
    {
        #region Variables
        private long _diagnosis_id;
        /// <summary>
        /// A long here, so it can take ids beyond the int range used by user_id in CSIbasicdata.
        /// </summary>
        private long _user_id;
        /// <summary>
        /// Unlike the DateTime? times elsewhere in these classes, this is a plain DateTime, so a
        /// new instance holds DateTime.MinValue rather than null, and an unset time can only be
        /// recognised by that value.
        /// </summary>
        private DateTime _diagnosis_time;
        private string _diagnosis_name;
        private string _diagnosis_description;
        #endregion

        #region Functions
        public CSIdiagnosis()
        {
        }//new


        public long diagnosis_id
        {
            get { return _diagnosis_id; }
            set { _diagnosis_id = value; }
        }//diagnosis_id

        public long user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }//user_id

        public DateTime diagnosis_time
        {
            get { return _diagnosis_time; }
            set { _diagnosis_time = value; }
        }//diagnosis_time

        public string diagnosis_name
        {
            get { return _diagnosis_name; }
            set { _diagnosis_name = value; }
        }//diagnosis_name

        public string diagnosis_description
        {
            get { return _diagnosis_description; }
            set { _diagnosis_description = value; }
        }//diagnosis_description
        #endregion
    }
}
