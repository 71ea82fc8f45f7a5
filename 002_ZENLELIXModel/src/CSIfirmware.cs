/*
 * Holds one firmware record as plain fields behind get/set properties: an integer id, a binary
 * content array, five text fields and an optional timestamp. No setter validates or copies its
 * value, and the class is marked serializable, so its private fields are what runtime
 * serialization writes out.
 */
using System;

namespace ZENLELIX.Model
{
	/// <summary>
    /// CSIfirmware:实体类
	/// </summary>
	[Serializable]
    public class CSIfirmware
	{
        public CSIfirmware()
		{}
        #region Model
        private int _firmware_id;
        /// <summary>
        /// The setter stores the array reference as passed, so later changes the caller makes to
        /// that array show through firmware_content.
        /// </summary>
        private byte[] _firmware_content;
        private string _firmware_remark;
        private string _firmware_type;
        private string _firmware_status;
        private string _firmware_person;
        /// <summary>
        /// Nullable, so a new instance reads null here until a time is assigned.
        /// </summary>
        private DateTime? _firmware_uptime;
        public int firmware_id
        {
            set{ _firmware_id=value;}
            get{return _firmware_id;}
        }
        public byte[] firmware_content
        {
            set{ _firmware_content=value;}
            get{return _firmware_content;}
        }
        public string firmware_remark
        {
            set{ _firmware_remark=value;}
            get{return _firmware_remark;}
        }
        public string firmware_type
        {
            set{ _firmware_type=value;}
            get{return _firmware_type;}
        }
        public string firmware_status
        {
            set{ _firmware_status=value;}
            get{return _firmware_status;}
        }
        public string firmware_person
        {
            set{ _firmware_person=value;}
            get{return _firmware_person;}
        }
        public DateTime? firmware_uptime
        {
            set{ _firmware_uptime=value;}
            get{return _firmware_uptime;}
        }
        #endregion Model

	}
}
