/*
 * Holds one repair-material entry attached to an ECU by the nullable ecu_id, with name,
 * description, picture and remark as strings. Each property reads or writes its private field.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSIrepairmaterial:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSIrepairmaterial
	{
		public CSIrepairmaterial()
		{}
		#region Model
		private long _repairmaterial_id;
		/// <summary>
		/// This id is named ecu_id, not record_ecu_id as in the record classes, so any name-based
		/// mapping must use this exact name.
		/// </summary>
		private long? _ecu_id;
		private string _repairmaterial_name;
		private string _repairmaterial_description;
		/// <summary>
		/// The picture is a string, so it holds whatever reference the caller stores, not image
		/// bytes.
		/// </summary>
		private string _repairmaterial_picture;
		private string _repairmaterial_remark;
		public long repairmaterial_id
		{
			set{ _repairmaterial_id=value;}
			get{return _repairmaterial_id;}
		}
		public long? ecu_id
		{
			set{ _ecu_id=value;}
			get{return _ecu_id;}
		}
		public string repairmaterial_name
		{
			set{ _repairmaterial_name=value;}
			get{return _repairmaterial_name;}
		}
		public string repairmaterial_description
		{
			set{ _repairmaterial_description=value;}
			get{return _repairmaterial_description;}
		}
		public string repairmaterial_picture
		{
			set{ _repairmaterial_picture=value;}
			get{return _repairmaterial_picture;}
		}
		public string repairmaterial_remark
		{
			set{ _repairmaterial_remark=value;}
			get{return _repairmaterial_remark;}
		}
		#endregion Model

	}
}
