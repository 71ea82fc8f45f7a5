/*
 * Pairs a FaultDataFlow_id with a Fault_id, both long and both 0 on a new instance, matching the
 * ids in CSIfaultdataflow and CSIfault by name and type.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIfault2faultdataflow
    {
        #region Variables
        private long _faultdataflow_id;
        private long _fault_id;
        #endregion

        #region Functions
        public CSIfault2faultdataflow()
        {
        }//new


        public long FaultDataFlow_id
        {
            get { return _faultdataflow_id; }
            set { _faultdataflow_id = value; }
        }//FaultDataFlow_id

        public long Fault_id
        {
            get { return _fault_id; }
            set { _fault_id = value; }
        }//Fault_id
        #endregion
    }
}
