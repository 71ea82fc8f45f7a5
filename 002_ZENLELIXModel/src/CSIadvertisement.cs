/*
 * Carries one advertisement record as settable properties over private fields, with no logic of
 * its own. A caller fills it through the setters and reads it back through the getters, and the
 * [Serializable] attribute lets runtime formatters serialize its private fields.
 */
using System;

namespace ZENLELIX.Model
{
    /// <summary>
    /// Runtime serialization writes the private fields by name, so renaming or retyping any of them
    /// changes the serialized form and can stop earlier data from loading.
    /// </summary>
    [Serializable()]
    public class CSIadvertisement
    {
        #region Variables
        /// <summary>
        /// A fresh instance holds 0 here and null in every string and DateTime? field until a
        /// setter runs.
        /// </summary>
        private long _advertisement_id;
        private string _advertisement_name;
        private string _advertisement_logo;
        private string _advertisement_link;
        private string _advertisement_picture;
        private string _advertisement_description;
        private string _advertisement_remark;
        private string _advertisement_status;
        /// <summary>
        /// Nothing here checks that advertsement_starttime comes before advertisement_endtime, and
        /// either may stay null, so readers must test HasValue before using them.
        /// </summary>
        private DateTime? _advertsement_starttime;
        private DateTime? _advertisement_endtime;
        #endregion

        #region Functions
        public CSIadvertisement()
        {
        }//new


        public long advertisement_id
        {
            get { return _advertisement_id; }
            set { _advertisement_id = value; }
        }//advertisement_id

        public string advertisement_name
        {
            get { return _advertisement_name; }
            set { _advertisement_name = value; }
        }//advertisement_name

        public string advertisement_logo
        {
            get { return _advertisement_logo; }
            set { _advertisement_logo = value; }
        }//advertisement_logo

        public string advertisement_link
        {
            get { return _advertisement_link; }
            set { _advertisement_link = value; }
        }//advertisement_link

        public string advertisement_picture
        {
            get { return _advertisement_picture; }
            set { _advertisement_picture = value; }
        }//advertisement_picture

        public string advertisement_description
        {
            get { return _advertisement_description; }
            set { _advertisement_description = value; }
        }//advertisement_description

        public string advertisement_remark
        {
            get { return _advertisement_remark; }
            set { _advertisement_remark = value; }
        }//advertisement_remark

        public string advertisement_status
        {
            get { return _advertisement_status; }
            set { _advertisement_status = value; }
        }//advertisement_status

        public DateTime? advertsement_starttime
        {
            get { return _advertsement_starttime; }
            set { _advertsement_starttime = value; }
        }//advertsement_starttime

        public DateTime? advertisement_endtime
        {
            get { return _advertisement_endtime; }
            set { _advertisement_endtime = value; }
        }//advertisement_endtime
        #endregion
    }
}
