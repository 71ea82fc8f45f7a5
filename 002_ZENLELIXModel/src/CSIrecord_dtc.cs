/*
 * Holds one trouble-code record tied to an ECU record through record_ecu_id. Its code,
 * description, status and time are kept as free text, and each property reads or writes its
 * private field without checks.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSIrecord_dtc:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSIrecord_dtc
	{
		public CSIrecord_dtc()
		{}
		#region Model
		private long _record_dtc_id;
		private long _record_ecu_id;
		private string _record_dtc_code;
		private string _record_dtc_description;
		private string _record_dtc_status;
		/// <summary>
		/// The time is a string, not a DateTime, so no format is enforced and callers must parse it
		/// themselves.
		/// </summary>
		private string _record_dtc_time;
		public long record_dtc_id
		{
			set{ _record_dtc_id=value;}
			get{return _record_dtc_id;}
		}
		public long record_ecu_id
		{
			set{ _record_ecu_id=value;}
			get{return _record_ecu_id;}
		}
		public string record_dtc_code
		{
			set{ _record_dtc_code=value;}
			get{return _record_dtc_code;}
		}
		public string record_dtc_description
		{
			set{ _record_dtc_description=value;}
			get{return _record_dtc_description;}
		}
		public string record_dtc_status
		{
			set{ _record_dtc_status=value;}
			get{return _record_dtc_status;}
		}
		public string record_dtc_time
		{
			set{ _record_dtc_time=value;}
			get{return _record_dtc_time;}
		}
		#endregion Model

	}
}
