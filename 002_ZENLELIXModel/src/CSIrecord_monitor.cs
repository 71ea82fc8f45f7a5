/*
 * Holds one monitored value for an ECU: a name, its value and a time. Each is kept as text and
 * exposed through a get/set pair over a private field.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSIrecord_monitor:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSIrecord_monitor
	{
		public CSIrecord_monitor()
		{}
		#region Model
		private long _record_monitor_id;
		private long _record_ecu_id;
		private string _record_monitor_name;
		/// <summary>
		/// The value is a string, so numeric readings must be parsed before any arithmetic or
		/// comparison.
		/// </summary>
		private string _record_monitor_value;
		private string _record_monitor_time;
		public long record_monitor_id
		{
			set{ _record_monitor_id=value;}
			get{return _record_monitor_id;}
		}
		public long record_ecu_id
		{
			set{ _record_ecu_id=value;}
			get{return _record_ecu_id;}
		}
		public string record_monitor_name
		{
			set{ _record_monitor_name=value;}
			get{return _record_monitor_name;}
		}
		public string record_monitor_value
		{
			set{ _record_monitor_value=value;}
			get{return _record_monitor_value;}
		}
		public string record_monitor_time
		{
			set{ _record_monitor_time=value;}
			get{return _record_monitor_time;}
		}
		#endregion Model

	}
}
