/*
 * Holds one diaghardware record: its id, an ssid string, a version string, an optional time, and a
 * diagnosis_id matching CSIdiagnosis.diagnosis_id by name and type.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIrecord_diaghardware
    {
        #region Variables
        private long _record_diaghardware_id;
        /// <summary>
        /// The ssid and version are strings kept exactly as set, so no length or format rule
        /// applies here.
        /// </summary>
        private string _record_diaghardware_ssid;
        /// <summary>
        /// A non-nullable long, so every record carries a diagnosis id, and an unset one reads 0.
        /// </summary>
        private long _diagnosis_id;
        private string _record_diaghardware_version;
        private DateTime? _record_diaghardware_time;
        #endregion

        #region Functions
        public CSIrecord_diaghardware()
        {
        }//new


        public long record_diaghardware_id
        {
            get { return _record_diaghardware_id; }
            set { _record_diaghardware_id = value; }
        }//record_diaghardware_id

        public string record_diaghardware_ssid
        {
            get { return _record_diaghardware_ssid; }
            set { _record_diaghardware_ssid = value; }
        }//record_diaghardware_ssid

        public long diagnosis_id
        {
            get { return _diagnosis_id; }
            set { _diagnosis_id = value; }
        }//diagnosis_id

        public string record_diaghardware_version
        {
            get { return _record_diaghardware_version; }
            set { _record_diaghardware_version = value; }
        }//record_diaghardware_version

        public DateTime? record_diaghardware_time
        {
            get { return _record_diaghardware_time; }
            set { _record_diaghardware_time = value; }
        }//record_diaghardware_time
        #endregion
    }
}
