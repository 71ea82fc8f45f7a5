/*
 * Holds one publish record: its id, a text publish_time, a name and a compose_id.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIpublish
    {
        #region Variables
        private long _publish_id;
        /// <summary>
        /// publish_time is a string rather than a DateTime?, so nothing parses or checks it, and
        /// sorting by it orders text, not time.
        /// </summary>
        private string _publish_time;
        private string _publish_name;
        /// <summary>
        /// Non-nullable, unlike CSIcompose.publis_id.
        /// </summary>
        private long _compose_id;
        #endregion

        #region Functions
        public CSIpublish()
        {
        }//new


        public long publish_id
        {
            get { return _publish_id; }
            set { _publish_id = value; }
        }//publish_id

        public string publish_time
        {
            get { return _publish_time; }
            set { _publish_time = value; }
        }//publish_time

        public string publish_name
        {
            get { return _publish_name; }
            set { _publish_name = value; }
        }//publish_name

        public long compose_id
        {
            get { return _compose_id; }
            set { _compose_id = value; }
        }//compose_id
        #endregion
    }
}
