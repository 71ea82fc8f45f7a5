/*
 * Carries one popup record with a long ID, a creation Time, and text fields Role, Language,
 * SW_Verison, Function, Platform, Title and Content. It also has a Valid_Date and an Enable value
 * held as a string. Each property only stores and returns its field.
 */
using System;

namespace ZENLELIX.Model
{
	/// <summary>
	/// ZENLELIX_information_popup类
	/// </summary>
	public class ZENLELIX_information_popup
	{
		#region Model
		private long iD;
		/// <summary>
		/// Time and Valid_Date are non-nullable DateTime, so an unset value reads as
		/// DateTime.MinValue rather than null.
		/// </summary>
		private DateTime time;
		private string role;
		private string language;
		private string sw_verison;
		private string function;
		private string platform;
		private string title;
		private string content;
		private DateTime valid_date;
		private string enable;
		public long ID
		{
			set{ iD = value;}
			get{return iD;}
		}
		public DateTime Time
		{
			set{ time = value;}
			get{return time;}
		}
		public string Role
		{
			set{ role = value;}
			get{return role;}
		}
		public string Language
		{
			set{ language = value;}
			get{return language;}
		}
		public string SW_Verison
		{
			set{ sw_verison = value;}
			get{return sw_verison;}
		}
		public string Function
		{
			set{ function = value;}
			get{return function;}
		}
		public string Platform
		{
			set{ platform = value;}
			get{return platform;}
		}
		public string Title
		{
			set{ title = value;}
			get{return title;}
		}
		public string Content
		{
			set{ content = value;}
			get{return content;}
		}
		public DateTime Valid_Date
		{
			set{ valid_date = value;}
			get{return valid_date;}
		}
		public string Enable
		{
			set{ enable = value;}
			get{return enable;}
		}
		#endregion Model

	}
}
