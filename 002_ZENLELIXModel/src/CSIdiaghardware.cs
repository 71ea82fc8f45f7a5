/*
 * Holds one diaghardware entry as a long id plus name, picture, description and remark strings,
 * with pass-through properties and no validation.
 */
using System;

namespace ZENLELIX.Model
{
    /// <summary>
    /// [Serializable] makes runtime formatters write these private fields by name, so their names
    /// and types are part of any stored data.
    /// </summary>
    [Serializable()]
    public class CSIdiaghardware
    {
        #region Variables
        /// <summary>
        /// Starts at 0 on a new instance, as every non-nullable long id in these classes does.
        /// </summary>
        private long _diaghardware_id;
        private string _diaghardware_name;
        /// <summary>
        /// A string only; nothing here loads or checks its content, and it starts as null.
        /// </summary>
        private string _diaghardware_picture;
        private string _diaghardware_description;
        private string _diaghardware_remark;
        #endregion

        #region Functions
        public CSIdiaghardware()
        {
        }//new


        public long diaghardware_id
        {
            get { return _diaghardware_id; }
            set { _diaghardware_id = value; }
        }//diaghardware_id

        public string diaghardware_name
        {
            get { return _diaghardware_name; }
            set { _diaghardware_name = value; }
        }//diaghardware_name

        public string diaghardware_picture
        {
            get { return _diaghardware_picture; }
            set { _diaghardware_picture = value; }
        }//diaghardware_picture

        public string diaghardware_description
        {
            get { return _diaghardware_description; }
            set { _diaghardware_description = value; }
        }//diaghardware_description

        public string diaghardware_remark
        {
            get { return _diaghardware_remark; }
            set { _diaghardware_remark = value; }
        }//diaghardware_remark
        #endregion
    }
}
