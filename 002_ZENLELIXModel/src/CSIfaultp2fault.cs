/*
 * Pairs a FaultPhenomenon_id with a Fault_id, both long and 0 until set; it carries the same pair
 * as CSIfault2faultphenomenon with its fields in reverse order.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIfaultp2fault
    {
        #region Variables
        private long _faultphenomenon_id;
        private long _fault_id;
        #endregion

        #region Functions
        public CSIfaultp2fault()
        {
        }//new


        public long FaultPhenomenon_id
        {
            get { return _faultphenomenon_id; }
            set { _faultphenomenon_id = value; }
        }//FaultPhenomenon_id

        public long Fault_id
        {
            get { return _fault_id; }
            set { _fault_id = value; }
        }//Fault_id
        #endregion
    }
}
