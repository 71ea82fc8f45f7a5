/*
 * Holds one fault record: its id, a FaultPart_id matching the id in CSIfaultpart, an optional
 * FaultMethod_id, a bool flag, and strings for name, description, three pictures, data flow,
 * repair method, remark and reserve. The properties store and return values with no checks.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIfault
    {
        #region Variables
        private long _fault_id;
        private long _faultpart_id;
        /// <summary>
        /// Nullable, so a fault can have no method. CSIfaultmethod in turn holds a non-nullable
        /// Fault_id, so the link can be recorded from both sides, and nothing here keeps the two
        /// consistent.
        /// </summary>
        private long? _faultmethod_id;
        private string _fault_name;
        /// <summary>
        /// A plain bool, so a new instance reads false until Fault_haveCode is set, with no third
        /// state for unknown.
        /// </summary>
        private bool _fault_havecode;
        private string _fault_description;
        /// <summary>
        /// Three separate picture fields rather than a list, so a fourth picture needs a new field
        /// and property.
        /// </summary>
        private string _fault_pic;
        private string _fault_pic2;
        private string _fault_pic3;
        private string _fault_dataflow;
        private string _fault_remark;
        private string _fault_repairmethod;
        private string _fault_reserve;
        #endregion

        #region Functions
        public CSIfault()
        {
        }//new


        /// <summary>
        /// The property names differ in case from the lowercase fields. Field-based serialization
        /// sees the field names, while property-based serializers such as XmlSerializer see the
        /// property names, so renaming either side affects different consumers.
        /// </summary>
        public long Fault_id
        {
            get { return _fault_id; }
            set { _fault_id = value; }
        }//Fault_id

        public long FaultPart_id
        {
            get { return _faultpart_id; }
            set { _faultpart_id = value; }
        }//FaultPart_id

        public long? FaultMethod_id
        {
            get { return _faultmethod_id; }
            set { _faultmethod_id = value; }
        }//FaultMethod_id

        public string Fault_name
        {
            get { return _fault_name; }
            set { _fault_name = value; }
        }//Fault_name

        public bool Fault_haveCode
        {
            get { return _fault_havecode; }
            set { _fault_havecode = value; }
        }//Fault_haveCode

        public string Fault_description
        {
            get { return _fault_description; }
            set { _fault_description = value; }
        }//Fault_description

        public string Fault_pic
        {
            get { return _fault_pic; }
            set { _fault_pic = value; }
        }//Fault_pic

        public string Fault_pic2
        {
            get { return _fault_pic2; }
            set { _fault_pic2 = value; }
        }//Fault_pic2

        public string Fault_pic3
        {
            get { return _fault_pic3; }
            set { _fault_pic3 = value; }
        }//Fault_pic3

        public string Fault_dataflow
        {
            get { return _fault_dataflow; }
            set { _fault_dataflow = value; }
        }//Fault_dataflow

        public string Fault_remark
        {
            get { return _fault_remark; }
            set { _fault_remark = value; }
        }//Fault_remark

        public string Fault_repairMethod
        {
            get { return _fault_repairmethod; }
            set { _fault_repairmethod = value; }
        }//Fault_repairMethod

        public string Fault_reserve
        {
            get { return _fault_reserve; }
            set { _fault_reserve = value; }
        }//Fault_reserve
        #endregion
    }
}
