/*
 * Holds one fault case: its id, a non-nullable Fault_id matching CSIfault, a name, a description
 * and three picture strings, all passed through unchanged.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIfaultcase
    {
        #region Variables
        private long _faultcase_id;
        /// <summary>
        /// Non-nullable, so each case carries a fault id; an unset one reads 0, which the
        /// properties do not reject.
        /// </summary>
        private long _fault_id;
        private string _faultcase_name;
        private string _faultcase_description;
        /// <summary>
        /// FaultCase_pic, FaultCase_pic2 and FaultCase_pic3 follow the same three-slot pattern as
        /// CSIfault and CSIfaultphenomenon; the slots are independent, so pic2 may be set while pic
        /// is null.
        /// </summary>
        private string _faultcase_pic;
        private string _faultcase_pic2;
        private string _faultcase_pic3;
        #endregion

        #region Functions
        public CSIfaultcase()
        {
        }//new


        public long FaultCase_id
        {
            get { return _faultcase_id; }
            set { _faultcase_id = value; }
        }//FaultCase_id

        public long Fault_id
        {
            get { return _fault_id; }
            set { _fault_id = value; }
        }//Fault_id

        public string FaultCase_name
        {
            get { return _faultcase_name; }
            set { _faultcase_name = value; }
        }//FaultCase_name

        public string FaultCase_description
        {
            get { return _faultcase_description; }
            set { _faultcase_description = value; }
        }//FaultCase_description

        public string FaultCase_pic
        {
            get { return _faultcase_pic; }
            set { _faultcase_pic = value; }
        }//FaultCase_pic

        public string FaultCase_pic2
        {
            get { return _faultcase_pic2; }
            set { _faultcase_pic2 = value; }
        }//FaultCase_pic2

        public string FaultCase_pic3
        {
            get { return _faultcase_pic3; }
            set { _faultcase_pic3 = value; }
        }//FaultCase_pic3
        #endregion
    }
}
