/*
 * Holds one service-test record: name, action, value, result and time as text, with an optional
 * ECU link. Each property reads or writes its private field.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSIrecord_servicetest:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSIrecord_servicetest
	{
		public CSIrecord_servicetest()
		{}
		#region Model
		private long _record_servicetest_id;
		/// <summary>
		/// Nullable, so a service test may exist without an ECU. This differs from the iotest
		/// record, whose record_ecu_id is a plain long that defaults to 0.
		/// </summary>
		private long? _record_ecu_id;
		private string _record_servicetest_name;
		private string _record_servicetest_action;
		private string _record_servicetest_value;
		/// <summary>
		/// Result and time are free text and nothing here checks them. A new instance has null in
		/// every string property.
		/// </summary>
		private string _record_servicetest_result;
		private string _record_servicetest_time;
		public long record_servicetest_id
		{
			set{ _record_servicetest_id=value;}
			get{return _record_servicetest_id;}
		}
		public long? record_ecu_id
		{
			set{ _record_ecu_id=value;}
			get{return _record_ecu_id;}
		}
		public string record_servicetest_name
		{
			set{ _record_servicetest_name=value;}
			get{return _record_servicetest_name;}
		}
		public string record_servicetest_action
		{
			set{ _record_servicetest_action=value;}
			get{return _record_servicetest_action;}
		}
		public string record_servicetest_value
		{
			set{ _record_servicetest_value=value;}
			get{return _record_servicetest_value;}
		}
		public string record_servicetest_result
		{
			set{ _record_servicetest_result=value;}
			get{return _record_servicetest_result;}
		}
		public string record_servicetest_time
		{
			set{ _record_servicetest_time=value;}
			get{return _record_servicetest_time;}
		}
		#endregion Model

	}
}
