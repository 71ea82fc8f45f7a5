/*
 * Holds one ECU record: name, software number, hardware number, remark and description, plus an
 * optional link to a vehicle record. Each property reads or writes its private field without
 * validation.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSIrecord_ecu:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSIrecord_ecu
	{
		public CSIrecord_ecu()
		{}
		#region Model
		private long _record_ecu_id;
		/// <summary>
		/// Nullable, so an ECU record may have no vehicle. record_ecu_id is a plain long and reads
		/// 0 until it is assigned.
		/// </summary>
		private long? _record_vehicle_id;
		private string _record_ecu_ecuname;
		/// <summary>
		/// The software and hardware numbers are strings, so leading zeros and letters are kept
		/// exactly as given.
		/// </summary>
		private string _record_ecu_ecusoftwarenumber;
		private string _record_ecu_ecuhardwarenumber;
		private string _record_ecu_ecuremark;
		private string _record_ecu_ecudescription;
		public long record_ecu_id
		{
			set{ _record_ecu_id=value;}
			get{return _record_ecu_id;}
		}
		public long? record_vehicle_id
		{
			set{ _record_vehicle_id=value;}
			get{return _record_vehicle_id;}
		}
		public string record_ecu_ecuname
		{
			set{ _record_ecu_ecuname=value;}
			get{return _record_ecu_ecuname;}
		}
		public string record_ecu_ecusoftwarenumber
		{
			set{ _record_ecu_ecusoftwarenumber=value;}
			get{return _record_ecu_ecusoftwarenumber;}
		}
		public string record_ecu_ecuhardwarenumber
		{
			set{ _record_ecu_ecuhardwarenumber=value;}
			get{return _record_ecu_ecuhardwarenumber;}
		}
		public string record_ecu_ecuremark
		{
			set{ _record_ecu_ecuremark=value;}
			get{return _record_ecu_ecuremark;}
		}
		public string record_ecu_ecudescription
		{
			set{ _record_ecu_ecudescription=value;}
			get{return _record_ecu_ecudescription;}
		}
		#endregion Model

	}
}
