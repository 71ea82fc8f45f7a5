/*
 * Holds one flash record for an ECU: a name, a result and an optional time. Each property reads or
 * writes its private field.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSIrecord_flash:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSIrecord_flash
	{
		public CSIrecord_flash()
		{}
		#region Model
		private long _record_flash_id;
		private long _record_ecu_id;
		private string _record_flash_name;
		/// <summary>
		/// The result is free text and nothing here limits which values it may hold. A new record
		/// has null here and 0 in both ids.
		/// </summary>
		private string _record_flash_result;
		private DateTime? _record_flash_time;
		public long record_flash_id
		{
			set{ _record_flash_id=value;}
			get{return _record_flash_id;}
		}
		public long record_ecu_id
		{
			set{ _record_ecu_id=value;}
			get{return _record_ecu_id;}
		}
		public string record_flash_name
		{
			set{ _record_flash_name=value;}
			get{return _record_flash_name;}
		}
		public string record_flash_result
		{
			set{ _record_flash_result=value;}
			get{return _record_flash_result;}
		}
		public DateTime? record_flash_time
		{
			set{ _record_flash_time=value;}
			get{return _record_flash_time;}
		}
		#endregion Model

	}
}
