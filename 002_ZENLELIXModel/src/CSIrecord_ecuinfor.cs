/*
 * Holds one named information item for an ECU record, with a description and a time. It is keyed
 * by its own id and by record_ecu_id, and each property reads or writes its private field.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSIrecord_ecuinfor:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSIrecord_ecuinfor
	{
		public CSIrecord_ecuinfor()
		{}
		#region Model
		private long _record_ecuinfor_id;
		private long _record_ecu_id;
		private string _record_ecuinfor_name;
		private string _record_ecuinfor_description;
		/// <summary>
		/// The time is kept as text, so two records can use different formats and still be stored.
		/// </summary>
		private string _record_ecuinfor_time;
		public long record_ecuinfor_id
		{
			set{ _record_ecuinfor_id=value;}
			get{return _record_ecuinfor_id;}
		}
		public long record_ecu_id
		{
			set{ _record_ecu_id=value;}
			get{return _record_ecu_id;}
		}
		public string record_ecuinfor_name
		{
			set{ _record_ecuinfor_name=value;}
			get{return _record_ecuinfor_name;}
		}
		public string record_ecuinfor_description
		{
			set{ _record_ecuinfor_description=value;}
			get{return _record_ecuinfor_description;}
		}
		public string record_ecuinfor_time
		{
			set{ _record_ecuinfor_time=value;}
			get{return _record_ecuinfor_time;}
		}
		#endregion Model

	}
}
