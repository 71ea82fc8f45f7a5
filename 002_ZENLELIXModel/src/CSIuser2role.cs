/*
 * Links one user_id to one role_id. The pair is the only data, and this class does not prevent
 * duplicates.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSIuser2role:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSIuser2role
	{
		public CSIuser2role()
		{}
		#region Model
		private long _user_id;
		private long _role_id;
		public long user_id
		{
			set{ _user_id=value;}
			get{return _user_id;}
		}
		public long role_id
		{
			set{ _role_id=value;}
			get{return _role_id;}
		}
		#endregion Model

	}
}
