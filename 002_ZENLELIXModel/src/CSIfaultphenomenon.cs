/*
 * Holds one fault phenomenon: an id, a name, a description, a remark and three picture strings,
 * exposed through properties that store and return values with no checks.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIfaultphenomenon
    {
        #region Variables
        /// <summary>
        /// Matched by name and long type in CSIfault2faultphenomenon and CSIfaultp2fault; this
        /// class itself holds no link to any fault.
        /// </summary>
        private long _faultphenomenon_id;
        private string _faultphenomenon_name;
        private string _faultphenomenon_description;
        private string _faultphenomenon_remark;
        private string _faultphenomenon_pic;
        private string _faultphenomenon_pic2;
        private string _faultphenomenon_pic3;
        #endregion

        #region Functions
        public CSIfaultphenomenon()
        {
        }//new


        public long FaultPhenomenon_id
        {
            get { return _faultphenomenon_id; }
            set { _faultphenomenon_id = value; }
        }//FaultPhenomenon_id

        public string FaultPhenomenon_name
        {
            get { return _faultphenomenon_name; }
            set { _faultphenomenon_name = value; }
        }//FaultPhenomenon_name

        /// <summary>
        /// The property is FaultPhenomenon_Description with a capital D, unlike the lowercase
        /// suffix on the other properties here, so binding or serializing by property name must
        /// match that case.
        /// </summary>
        public string FaultPhenomenon_Description
        {
            get { return _faultphenomenon_description; }
            set { _faultphenomenon_description = value; }
        }//FaultPhenomenon_Description

        public string FaultPhenomenon_remark
        {
            get { return _faultphenomenon_remark; }
            set { _faultphenomenon_remark = value; }
        }//FaultPhenomenon_remark

        public string FaultPhenomenon_pic
        {
            get { return _faultphenomenon_pic; }
            set { _faultphenomenon_pic = value; }
        }//FaultPhenomenon_pic

        public string FaultPhenomenon_pic2
        {
            get { return _faultphenomenon_pic2; }
            set { _faultphenomenon_pic2 = value; }
        }//FaultPhenomenon_pic2

        public string FaultPhenomenon_pic3
        {
            get { return _faultphenomenon_pic3; }
            set { _faultphenomenon_pic3 = value; }
        }//FaultPhenomenon_pic3
        #endregion
    }
}
