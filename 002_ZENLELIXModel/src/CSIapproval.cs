/*
 * Holds one approval record in private fields exposed through pass-through properties, with the id
 * of a compose record held as a nullable link.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIapproval
    {
        #region Variables
        private long _approval_id;
        /// <summary>
        /// Nullable, so null means no compose is linked, which is distinct from an id of 0;
        /// CSIcompose holds a matching approval_id, also nullable, and nothing here keeps the two
        /// sides in step.
        /// </summary>
        private long? _compose_id;
        private DateTime? _approval_time;
        private string _approval_result;
        private string _approval_remark;
        #endregion

        #region Functions
        public CSIapproval()
        {
        }//new


        public long approval_id
        {
            get { return _approval_id; }
            set { _approval_id = value; }
        }//approval_id

        public long? compose_id
        {
            get { return _compose_id; }
            set { _compose_id = value; }
        }//compose_id

        public DateTime? approval_time
        {
            get { return _approval_time; }
            set { _approval_time = value; }
        }//approval_time

        public string approval_result
        {
            get { return _approval_result; }
            set { _approval_result = value; }
        }//approval_result

        public string approval_remark
        {
            get { return _approval_remark; }
            set { _approval_remark = value; }
        }//approval_remark
        #endregion
    }
}
