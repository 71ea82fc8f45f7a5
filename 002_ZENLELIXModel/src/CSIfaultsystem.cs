/*
 * Holds one fault system: its id, a long ecu_id matching CSIecu, a name, a description and a
 * remark, with pass-through properties.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIfaultsystem
    {
        #region Variables
        /// <summary>
        /// Matched by name and type in CSIfaultpart.FaultSystem_id.
        /// </summary>
        private long _faultsystem_id;
        /// <summary>
        /// The ecu_id property keeps the lowercase style of CSIecu, while the other properties here
        /// start with FaultSystem_, so name-based mapping must use each name as written.
        /// </summary>
        private long _ecu_id;
        private string _faultsystem_name;
        private string _faultsystem_description;
        private string _faultsystem_remark;
        #endregion

        #region Functions
        public CSIfaultsystem()
        {
        }//new


        public long FaultSystem_id
        {
            get { return _faultsystem_id; }
            set { _faultsystem_id = value; }
        }//FaultSystem_id

        public long ecu_id
        {
            get { return _ecu_id; }
            set { _ecu_id = value; }
        }//ecu_id

        public string FaultSystem_name
        {
            get { return _faultsystem_name; }
            set { _faultsystem_name = value; }
        }//FaultSystem_name

        public string FaultSystem_description
        {
            get { return _faultsystem_description; }
            set { _faultsystem_description = value; }
        }//FaultSystem_description

        public string FaultSystem_remark
        {
            get { return _faultsystem_remark; }
            set { _faultsystem_remark = value; }
        }//FaultSystem_remark
        #endregion
    }
}
