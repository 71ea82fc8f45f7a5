/*
 * Grants one authority_id directly to one user_id, beside the role route through CSIuser2role and
 * CSIrole2authority. It has no id of its own.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSIuser2authority:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSIuser2authority
	{
		public CSIuser2authority()
		{}
		#region Model
		private long _user_id;
		private long _authority_id;
		public long user_id
		{
			set{ _user_id=value;}
			get{return _user_id;}
		}
		public long authority_id
		{
			set{ _authority_id=value;}
			get{return _authority_id;}
		}
		#endregion Model

	}
}
