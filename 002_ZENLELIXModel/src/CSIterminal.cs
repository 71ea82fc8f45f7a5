/*
 * Holds one terminal record for a diagnosis: name, type, description, remark, system and system
 * version, all as text. Each property reads or writes its private field.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSIterminal:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSIterminal
	{
		public CSIterminal()
		{}
		#region Model
		private long _terminal_id;
		/// <summary>
		/// A plain long, so a terminal record always carries a diagnosis_id, which is 0 when never
		/// set. This differs from the nullable diagnosis_id of the vehicle and user records.
		/// </summary>
		private long _diagnosis_id;
		private string _terminal_name;
		private string _terminal_type;
		private string _terminal_description;
		private string _terminal_remark;
		private string _terminal_system;
		/// <summary>
		/// The system and its version are separate strings and are not compared or parsed here.
		/// </summary>
		private string _terminal_system_version;
		public long terminal_id
		{
			set{ _terminal_id=value;}
			get{return _terminal_id;}
		}
		public long diagnosis_id
		{
			set{ _diagnosis_id=value;}
			get{return _diagnosis_id;}
		}
		public string terminal_name
		{
			set{ _terminal_name=value;}
			get{return _terminal_name;}
		}
		public string terminal_type
		{
			set{ _terminal_type=value;}
			get{return _terminal_type;}
		}
		public string terminal_description
		{
			set{ _terminal_description=value;}
			get{return _terminal_description;}
		}
		public string terminal_remark
		{
			set{ _terminal_remark=value;}
			get{return _terminal_remark;}
		}
		public string terminal_system
		{
			set{ _terminal_system=value;}
			get{return _terminal_system;}
		}
		public string terminal_system_version
		{
			set{ _terminal_system_version=value;}
			get{return _terminal_system_version;}
		}
		#endregion Model

	}
}
