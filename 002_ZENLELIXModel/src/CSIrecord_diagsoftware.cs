/*
 * Holds one diagnostic-software record: its id, the diagnosis_id it belongs to, a version string
 * and a time. Each property just reads or writes its private field.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSIrecord_diagsoftware:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSIrecord_diagsoftware
	{
		public CSIrecord_diagsoftware()
		{}
		#region Model
		private long _record_diagsoftware_id;
		private long _diagnosis_id;
		private string _record_diagsoftware_version;
		/// <summary>
		/// Nullable DateTime, so null means no time was recorded. Both ids read 0 until they are
		/// set.
		/// </summary>
		private DateTime? _record_diagsofteware_time;
		public long record_diagsoftware_id
		{
			set{ _record_diagsoftware_id=value;}
			get{return _record_diagsoftware_id;}
		}
		public long diagnosis_id
		{
			set{ _diagnosis_id=value;}
			get{return _diagnosis_id;}
		}
		public string record_diagsoftware_version
		{
			set{ _record_diagsoftware_version=value;}
			get{return _record_diagsoftware_version;}
		}
		public DateTime? record_diagsofteware_time
		{
			set{ _record_diagsofteware_time=value;}
			get{return _record_diagsofteware_time;}
		}
		#endregion Model

	}
}
