/*
 * Links one role_id to one authority_id. It has no id of its own, and nothing here stops the same
 * pair being held twice.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSIrole2authority:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSIrole2authority
	{
		public CSIrole2authority()
		{}
		#region Model
		private long _authority_id;
		private long _role_id;
		public long authority_id
		{
			set{ _authority_id=value;}
			get{return _authority_id;}
		}
		public long role_id
		{
			set{ _role_id=value;}
			get{return _role_id;}
		}
		#endregion Model

	}
}
