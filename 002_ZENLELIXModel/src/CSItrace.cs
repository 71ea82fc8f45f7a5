/*
 * Holds one trace entry for a user: an optional time, a separate trace_time_ms string, a message
 * and a remark. Each property reads or writes its private field.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSItrace:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSItrace
	{
		public CSItrace()
		{}
		#region Model
		private long _trace_id;
		private long _user_id;
		private DateTime? _trace_time;
		/// <summary>
		/// trace_time is a DateTime? while this part is a string, so nothing here keeps the two in
		/// step.
		/// </summary>
		private string _trace_time_ms;
		private string _trace_message;
		private string _trace_remark;
		public long trace_id
		{
			set{ _trace_id=value;}
			get{return _trace_id;}
		}
		public long user_id
		{
			set{ _user_id=value;}
			get{return _user_id;}
		}
		public DateTime? trace_time
		{
			set{ _trace_time=value;}
			get{return _trace_time;}
		}
		public string trace_time_ms
		{
			set{ _trace_time_ms=value;}
			get{return _trace_time_ms;}
		}
		public string trace_message
		{
			set{ _trace_message=value;}
			get{return _trace_message;}
		}
		public string trace_remark
		{
			set{ _trace_remark=value;}
			get{return _trace_remark;}
		}
		#endregion Model

	}
}
