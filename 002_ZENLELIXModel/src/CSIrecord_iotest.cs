/*
 * Holds one iotest record for an ECU: name, value, action, result and time, all as text. Each
 * property reads or writes its private field.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSIrecord_iotest:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSIrecord_iotest
	{
		public CSIrecord_iotest()
		{}
		#region Model
		private long _record_iotest_id;
		private long _record_ecu_id;
		private string _record_iotest_name;
		private string _record_iotest_value;
		/// <summary>
		/// The fields are declared in the order name, value, action, result, but the properties
		/// below use name, action, value, result. Code that relies on declaration order sees two
		/// different orders.
		/// </summary>
		private string _record_iotest_action;
		private string _record_iotest_result;
		/// <summary>
		/// The time is a string with no enforced format.
		/// </summary>
		private string _record_iotest_time;
		public long record_iotest_id
		{
			set{ _record_iotest_id=value;}
			get{return _record_iotest_id;}
		}
		public long record_ecu_id
		{
			set{ _record_ecu_id=value;}
			get{return _record_ecu_id;}
		}
		public string record_iotest_name
		{
			set{ _record_iotest_name=value;}
			get{return _record_iotest_name;}
		}
		public string record_iotest_action
		{
			set{ _record_iotest_action=value;}
			get{return _record_iotest_action;}
		}
		public string record_iotest_value
		{
			set{ _record_iotest_value=value;}
			get{return _record_iotest_value;}
		}
		public string record_iotest_result
		{
			set{ _record_iotest_result=value;}
			get{return _record_iotest_result;}
		}
		public string record_iotest_time
		{
			set{ _record_iotest_time=value;}
			get{return _record_iotest_time;}
		}
		#endregion Model

	}
}
