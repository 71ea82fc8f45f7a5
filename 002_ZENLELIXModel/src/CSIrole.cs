/*
 * Holds one role: an id, a name and a description, each a plain get/set pair over a private field.
 * CSIuser2role and CSIrole2authority refer to it by role_id.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSIrole:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSIrole
	{
		public CSIrole()
		{}
		#region Model
		private long _role_id;
		private string _role_name;
		private string _role_description;
		public long role_id
		{
			set{ _role_id=value;}
			get{return _role_id;}
		}
		public string role_name
		{
			set{ _role_name=value;}
			get{return _role_name;}
		}
		public string role_description
		{
			set{ _role_description=value;}
			get{return _role_description;}
		}
		#endregion Model

	}
}
