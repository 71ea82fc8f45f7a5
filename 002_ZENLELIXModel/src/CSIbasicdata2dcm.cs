/*
 * Pairs a basicdata_id with a dcm_id, both long like the ids in CSIbasicdata and CSIdcm; a new
 * instance holds 0 in both, so an unset pair cannot be told apart from ids of 0.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIbasicdata2dcm
    {
        #region Variables
        private long _basicdata_id;
        private long _dcm_id;
        #endregion

        #region Functions
        public CSIbasicdata2dcm()
        {
        }//new


        public long basicdata_id
        {
            get { return _basicdata_id; }
            set { _basicdata_id = value; }
        }//basicdata_id

        public long dcm_id
        {
            get { return _dcm_id; }
            set { _dcm_id = value; }
        }//dcm_id
        #endregion
    }
}
