/*
 * Holds one fault part: its id, a long FaultSystem_id matching CSIfaultsystem, a name, a
 * description and a remark.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIfaultpart
    {
        #region Variables
        private long _faultpart_id;
        /// <summary>
        /// Non-nullable, so a part has no way to leave its system id empty; an unset one reads 0.
        /// </summary>
        private long _faultsystem_id;
        private string _faultpart_name;
        private string _faultpart_description;
        /// <summary>
        /// The remark's field and property are named _fautlpart_remark and FautlPart_remark, so
        /// lookups by name, in serializers or data binding, must use these exact spellings.
        /// </summary>
        private string _fautlpart_remark;
        #endregion

        #region Functions
        public CSIfaultpart()
        {
        }//new


        public long FaultPart_id
        {
            get { return _faultpart_id; }
            set { _faultpart_id = value; }
        }//FaultPart_id

        public long FaultSystem_id
        {
            get { return _faultsystem_id; }
            set { _faultsystem_id = value; }
        }//FaultSystem_id

        public string FaultPart_name
        {
            get { return _faultpart_name; }
            set { _faultpart_name = value; }
        }//FaultPart_name

        public string FaultPart_description
        {
            get { return _faultpart_description; }
            set { _faultpart_description = value; }
        }//FaultPart_description

        public string FautlPart_remark
        {
            get { return _fautlpart_remark; }
            set { _fautlpart_remark = value; }
        }//FautlPart_remark
        #endregion
    }
}
