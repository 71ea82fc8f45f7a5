/*
 * Holds one fault step: an id, an optional FaultMethod_id, an optional step number, two optional
 * numbers named nestOKNum and nestNONum, and strings for description, condition, remark and
 * reseverd.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIfaultstep
    {
        #region Variables
        private long _faultstep_id;
        /// <summary>
        /// Nullable here, while CSIfaultmethod.FaultMethod_id is a non-nullable long, so a step can
        /// exist with no method, and null stays distinct from 0.
        /// </summary>
        private long? _faultmethod_id;
        /// <summary>
        /// FaultStep_num, FaultStep_nestOKNum and FaultStep_nestNONum all have the long? type, so
        /// each may be null. Code comparing them should test HasValue first, since a lifted
        /// comparison such as null &lt; 3 yields false.
        /// </summary>
        private long? _faultstep_num;
        private string _faultstep_description;
        private long? _faultstep_nestoknum;
        /// <summary>
        /// The condition is free text; nothing here evaluates it.
        /// </summary>
        private string _faultstep_condition;
        private string _faultstep_remark;
        private string _faultstep_reseverd;
        private long? _faultstep_nestnonum;
        #endregion

        #region Functions
        public CSIfaultstep()
        {
        }//new


        public long FaultStep_id
        {
            get { return _faultstep_id; }
            set { _faultstep_id = value; }
        }//FaultStep_id

        public long? FaultMethod_id
        {
            get { return _faultmethod_id; }
            set { _faultmethod_id = value; }
        }//FaultMethod_id

        public long? FaultStep_num
        {
            get { return _faultstep_num; }
            set { _faultstep_num = value; }
        }//FaultStep_num

        public string FaultStep_description
        {
            get { return _faultstep_description; }
            set { _faultstep_description = value; }
        }//FaultStep_description

        public long? FaultStep_nestOKNum
        {
            get { return _faultstep_nestoknum; }
            set { _faultstep_nestoknum = value; }
        }//FaultStep_nestOKNum

        public string FaultStep_condition
        {
            get { return _faultstep_condition; }
            set { _faultstep_condition = value; }
        }//FaultStep_condition

        public string FaultStep_remark
        {
            get { return _faultstep_remark; }
            set { _faultstep_remark = value; }
        }//FaultStep_remark

        public string FaultStep_reseverd
        {
            get { return _faultstep_reseverd; }
            set { _faultstep_reseverd = value; }
        }//FaultStep_reseverd

        public long? FaultStep_nestNONum
        {
            get { return _faultstep_nestnonum; }
            set { _faultstep_nestnonum = value; }
        }//FaultStep_nestNONum
        #endregion
    }
}
