/*
 * Holds one dcm record, made of an id, an int user_id, a nullable time and five strings, behind
 * properties that store and return values without any checks.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIdcm
    {
        #region Variables
        /// <summary>
        /// Matches the dcm_id in CSIbasicdata2dcm by name and type.
        /// </summary>
        private long _dcm_id;
        /// <summary>
        /// An int, as user_id is in CSIbasicdata and CSIcompose; values outside the int range
        /// cannot be stored here.
        /// </summary>
        private int _user_id;
        private string _dcm_name;
        private string _dcm_property;
        /// <summary>
        /// Nullable, so readers must test HasValue; a new instance starts with null.
        /// </summary>
        private DateTime? _dcm_time;
        private string _dcm_description;
        private string _dcm_remark;
        /// <summary>
        /// dcm_file is just a string; this class neither opens nor validates what it holds.
        /// </summary>
        private string _dcm_file;
        #endregion

        #region Functions
        public CSIdcm()
        {
        }//new


        public long dcm_id
        {
            get { return _dcm_id; }
            set { _dcm_id = value; }
        }//dcm_id

        public int user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }//user_id

        public string dcm_name
        {
            get { return _dcm_name; }
            set { _dcm_name = value; }
        }//dcm_name

        public string dcm_property
        {
            get { return _dcm_property; }
            set { _dcm_property = value; }
        }//dcm_property

        public DateTime? dcm_time
        {
            get { return _dcm_time; }
            set { _dcm_time = value; }
        }//dcm_time

        public string dcm_description
        {
            get { return _dcm_description; }
            set { _dcm_description = value; }
        }//dcm_description

        public string dcm_remark
        {
            get { return _dcm_remark; }
            set { _dcm_remark = value; }
        }//dcm_remark

        public string dcm_file
        {
            get { return _dcm_file; }
            set { _dcm_file = value; }
        }//dcm_file
        #endregion
    }
}
