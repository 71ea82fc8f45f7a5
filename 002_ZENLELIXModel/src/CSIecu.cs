/*
 * Holds one ecu record: a long ecu_id, hardware and software version strings, a piece number and
 * picture strings, all exposed through pass-through properties.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIecu
    {
        #region Variables
        private string _ecu_name;
        private string _ecu_picture;
        private string _ecu_description;
        /// <summary>
        /// CSIfaultsystem carries an ecu_id with the same name and long type.
        /// </summary>
        private long _ecu_id;
        /// <summary>
        /// Both version fields are free text, so comparing versions means comparing strings; for
        /// example "10" sorts before "9" under ordinal comparison, because '1' comes before '9'.
        /// </summary>
        private string _ecu_version_hardware;
        private string _ecu_version_software;
        /// <summary>
        /// Also a string, so leading zeros and letters in a piece number are kept as entered.
        /// </summary>
        private string _ecu_piece_number;
        private string _ecu_pinpic;
        #endregion

        #region Functions
        public CSIecu()
        {
        }//new


        public string ecu_name
        {
            get { return _ecu_name; }
            set { _ecu_name = value; }
        }//ecu_name

        public string ecu_picture
        {
            get { return _ecu_picture; }
            set { _ecu_picture = value; }
        }//ecu_picture

        public string ecu_description
        {
            get { return _ecu_description; }
            set { _ecu_description = value; }
        }//ecu_description

        public long ecu_id
        {
            get { return _ecu_id; }
            set { _ecu_id = value; }
        }//ecu_id

        public string ecu_version_hardware
        {
            get { return _ecu_version_hardware; }
            set { _ecu_version_hardware = value; }
        }//ecu_version_hardware

        public string ecu_version_software
        {
            get { return _ecu_version_software; }
            set { _ecu_version_software = value; }
        }//ecu_version_software

        public string ecu_piece_number
        {
            get { return _ecu_piece_number; }
            set { _ecu_piece_number = value; }
        }//ecu_piece_number

        public string ecu_pinpic
        {
            get { return _ecu_pinpic; }
            set { _ecu_pinpic = value; }
        }//ecu_pinpic
        #endregion
    }
}
