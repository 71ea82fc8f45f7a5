/*
 * Holds one fault method: its id, a non-nullable Fault_id, a name and a decription, a remark and a
 * reserved string, with no logic in the properties.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIfaultmethod
    {
        #region Variables
        private long _faultmethod_id;
        /// <summary>
        /// Points back to a fault by long id, while CSIfault.FaultMethod_id points the other way as
        /// a nullable long; the two can disagree, since neither setter touches the other object.
        /// </summary>
        private long _fault_id;
        private string _faultmethod_name;
        private string _faultmethod_decription;
        private string _faultmethod_remark;
        /// <summary>
        /// A string with no format or check applied here.
        /// </summary>
        private string _faultmethod_reserved;
        #endregion

        #region Functions
        public CSIfaultmethod()
        {
        }//new


        public long FaultMethod_id
        {
            get { return _faultmethod_id; }
            set { _faultmethod_id = value; }
        }//FaultMethod_id

        public long Fault_id
        {
            get { return _fault_id; }
            set { _fault_id = value; }
        }//Fault_id

        public string FaultMethod_name
        {
            get { return _faultmethod_name; }
            set { _faultmethod_name = value; }
        }//FaultMethod_name

        public string FaultMethod_decription
        {
            get { return _faultmethod_decription; }
            set { _faultmethod_decription = value; }
        }//FaultMethod_decription

        public string FaultMethod_remark
        {
            get { return _faultmethod_remark; }
            set { _faultmethod_remark = value; }
        }//FaultMethod_remark

        public string FaultMethod_reserved
        {
            get { return _faultmethod_reserved; }
            set { _faultmethod_reserved = value; }
        }//FaultMethod_reserved
        #endregion
    }
}
