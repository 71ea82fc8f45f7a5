/*
 * Holds one calibration record: its id, a record_ecu_id, a parameter name with its value and new
 * value, an optional time, a result and a button string, all plain pass-through properties.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIrecord_calibration
    {
        #region Variables
        private long _record_calibration_id;
        /// <summary>
        /// Named record_ecu_id and typed long; it shares no field name with CSIecu.
        /// </summary>
        private long _record_ecu_id;
        private string _record_calibration_parametername;
        /// <summary>
        /// The value and the new value are both strings, so the class keeps any text as entered,
        /// does no numeric check, and holds both at once; for example one record could hold "1.5"
        /// and "2.0" side by side.
        /// </summary>
        private string _record_calibration_parametervalue;
        private string _record_calibration_parameternewvalue;
        /// <summary>
        /// Nullable; a record without a time reads null.
        /// </summary>
        private DateTime? _record_calibration_time;
        /// <summary>
        /// The result and button fields are free strings, with no fixed set of values enforced
        /// here.
        /// </summary>
        private string _record_calibration_result;
        private string _record_calibration_button;
        #endregion

        #region Functions
        public CSIrecord_calibration()
        {
        }//new


        public long record_calibration_id
        {
            get { return _record_calibration_id; }
            set { _record_calibration_id = value; }
        }//record_calibration_id

        public long record_ecu_id
        {
            get { return _record_ecu_id; }
            set { _record_ecu_id = value; }
        }//record_ecu_id

        public string record_calibration_parametername
        {
            get { return _record_calibration_parametername; }
            set { _record_calibration_parametername = value; }
        }//record_calibration_parametername

        public string record_calibration_parametervalue
        {
            get { return _record_calibration_parametervalue; }
            set { _record_calibration_parametervalue = value; }
        }//record_calibration_parametervalue

        public string record_calibration_parameternewvalue
        {
            get { return _record_calibration_parameternewvalue; }
            set { _record_calibration_parameternewvalue = value; }
        }//record_calibration_parameternewvalue

        public DateTime? record_calibration_time
        {
            get { return _record_calibration_time; }
            set { _record_calibration_time = value; }
        }//record_calibration_time

        public string record_calibration_result
        {
            get { return _record_calibration_result; }
            set { _record_calibration_result = value; }
        }//record_calibration_result

        public string record_calibration_button
        {
            get { return _record_calibration_button; }
            set { _record_calibration_button = value; }
        }//record_calibration_button
        #endregion
    }
}
