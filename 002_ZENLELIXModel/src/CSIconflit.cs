/*
 * Holds one conflit record tied to a compose_id, with an optional time and two strings, and no
 * behaviour beyond storing them.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIconflit
    {
        #region Variables
        private long _conflit_id;
        /// <summary>
        /// Non-nullable, unlike the compose_id in CSIapproval, so every conflit instance carries a
        /// compose id and a fresh one holds 0 until set.
        /// </summary>
        private long _compose_id;
        private DateTime? _conflit_time;
        /// <summary>
        /// A single string; the class imposes no format on it.
        /// </summary>
        private string _conflit_paramter;
        private string _conflit_remark;
        #endregion

        #region Functions
        public CSIconflit()
        {
        }//new


        public long conflit_id
        {
            get { return _conflit_id; }
            set { _conflit_id = value; }
        }//conflit_id

        public long compose_id
        {
            get { return _compose_id; }
            set { _compose_id = value; }
        }//compose_id

        public DateTime? conflit_time
        {
            get { return _conflit_time; }
            set { _conflit_time = value; }
        }//conflit_time

        public string conflit_paramter
        {
            get { return _conflit_paramter; }
            set { _conflit_paramter = value; }
        }//conflit_paramter

        public string conflit_remark
        {
            get { return _conflit_remark; }
            set { _conflit_remark = value; }
        }//conflit_remark
        #endregion
    }
}
