/*
 * Pairs a Fault_id with a FaultPhenomenon_id; CSIfaultp2fault holds the same two long ids with its
 * fields declared in the opposite order, and the two types are not related to each other.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIfault2faultphenomenon
    {
        #region Variables
        private long _fault_id;
        private long _faultphenomenon_id;
        #endregion

        #region Functions
        public CSIfault2faultphenomenon()
        {
        }//new


        public long Fault_id
        {
            get { return _fault_id; }
            set { _fault_id = value; }
        }//Fault_id

        public long FaultPhenomenon_id
        {
            get { return _faultphenomenon_id; }
            set { _faultphenomenon_id = value; }
        }//FaultPhenomenon_id
        #endregion
    }
}
