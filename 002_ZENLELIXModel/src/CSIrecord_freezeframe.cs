/*
 * Holds one freeze-frame value for an ECU: name, value, unit and time, all as strings. Each
 * property reads or writes its private field.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSIrecord_freezeframe:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSIrecord_freezeframe
	{
		public CSIrecord_freezeframe()
		{}
		#region Model
		private long _record_freezeframe_id;
		/// <summary>
		/// Unlike the DTC and flash records, the ECU link here is nullable, so a freeze-frame row
		/// can exist without an ECU.
		/// </summary>
		private long? _record_ecu_id;
		private string _record_freezeframe_name;
		/// <summary>
		/// Value and unit are separate strings, so a reading of 12.5 V is stored as "12.5" and "V".
		/// </summary>
		private string _record_freezeframe_value;
		private string _record_freezeframe_unit;
		private string _record_freezeframe_time;
		public long record_freezeframe_id
		{
			set{ _record_freezeframe_id=value;}
			get{return _record_freezeframe_id;}
		}
		public long? record_ecu_id
		{
			set{ _record_ecu_id=value;}
			get{return _record_ecu_id;}
		}
		public string record_freezeframe_name
		{
			set{ _record_freezeframe_name=value;}
			get{return _record_freezeframe_name;}
		}
		public string record_freezeframe_value
		{
			set{ _record_freezeframe_value=value;}
			get{return _record_freezeframe_value;}
		}
		public string record_freezeframe_unit
		{
			set{ _record_freezeframe_unit=value;}
			get{return _record_freezeframe_unit;}
		}
		public string record_freezeframe_time
		{
			set{ _record_freezeframe_time=value;}
			get{return _record_freezeframe_time;}
		}
		#endregion Model

	}
}
