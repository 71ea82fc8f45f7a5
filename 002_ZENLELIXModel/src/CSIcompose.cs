/*
 * Holds one compose record: its own id, an int user_id, optional approval and publish ids, two
 * optional times and two strings, all stored and returned unchanged by the properties.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIcompose
    {
        #region Variables
        private long _compose_id;
        private int _user_id;
        /// <summary>
        /// Null means no approval is linked yet; CSIapproval keeps its own nullable compose_id, and
        /// setting one side does not update the other.
        /// </summary>
        private long? _approval_id;
        private DateTime? _compose_time;
        private DateTime? _compose_publishtime;
        private string _compose_remark;
        private string _compose_name;
        /// <summary>
        /// publis_id is a nullable long, while CSIpublish holds a non-nullable compose_id, so a
        /// compose can exist with no publish id. A publish record has no null to mark an empty
        /// link, so its unset compose_id reads 0.
        /// </summary>
        private long? _publis_id;
        #endregion

        #region Functions
        public CSIcompose()
        {
        }//new


        public long compose_id
        {
            get { return _compose_id; }
            set { _compose_id = value; }
        }//compose_id

        public int user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }//user_id

        public long? approval_id
        {
            get { return _approval_id; }
            set { _approval_id = value; }
        }//approval_id

        public DateTime? compose_time
        {
            get { return _compose_time; }
            set { _compose_time = value; }
        }//compose_time

        public DateTime? compose_publishtime
        {
            get { return _compose_publishtime; }
            set { _compose_publishtime = value; }
        }//compose_publishtime

        public string compose_remark
        {
            get { return _compose_remark; }
            set { _compose_remark = value; }
        }//compose_remark

        public string compose_name
        {
            get { return _compose_name; }
            set { _compose_name = value; }
        }//compose_name

        public long? publis_id
        {
            get { return _publis_id; }
            set { _publis_id = value; }
        }//publis_id
        #endregion
    }
}
