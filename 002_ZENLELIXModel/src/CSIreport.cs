/*
 * Holds one report record: the compose_id it belongs to, a name, an optional time, a remark and a
 * description. Each property reads or writes its private field.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSIreport:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSIreport
	{
		public CSIreport()
		{}
		#region Model
		private long _report_id;
		private long _compose_id;
		private string _report_name;
		/// <summary>
		/// Nullable DateTime, so null means no time was set. compose_id is a plain long and reads 0
		/// until it is assigned.
		/// </summary>
		private DateTime? _report_time;
		private string _report_remark;
		private string _report_description;
		public long report_id
		{
			set{ _report_id=value;}
			get{return _report_id;}
		}
		public long compose_id
		{
			set{ _compose_id=value;}
			get{return _compose_id;}
		}
		public string report_name
		{
			set{ _report_name=value;}
			get{return _report_name;}
		}
		public DateTime? report_time
		{
			set{ _report_time=value;}
			get{return _report_time;}
		}
		public string report_remark
		{
			set{ _report_remark=value;}
			get{return _report_remark;}
		}
		public string report_description
		{
			set{ _report_description=value;}
			get{return _report_description;}
		}
		#endregion Model

	}
}
