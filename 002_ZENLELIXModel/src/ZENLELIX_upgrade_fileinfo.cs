/*
 * Holds one stored file: an ID, name, HashValue, type, size, modify and create times, and the raw
 * bytes in File_Content. Setters store values as given, so nothing checks that File_Size matches
 * the array length or that HashValue matches the content.
 */
using System;

namespace ZENLELIX.Model
{
	/// <summary>
	/// ZENLELIX_upgrade_fileinfo类
	/// </summary>
	public class ZENLELIX_upgrade_fileinfo
	{
		#region Model
		private long iD;
		private string file_Name;
		private string hashvalue;
		private string file_Type;
		/// <summary>
		/// File_Size is an int, so it can hold sizes only up to int.MaxValue, which is
		/// 2,147,483,647.
		/// </summary>
		private int file_Size;
		private DateTime modifytime;
		private DateTime creat_Time;
		private byte[] file_Content;
		public long ID
		{
			set{ iD = value;}
			get{return iD;}
		}

		public string File_Name
		{
			set{ file_Name = value;}
			get{return file_Name;}
		}
		public string HashValue
		{
			set{ hashvalue = value;}
			get{return hashvalue;}
		}
		public string File_Type
		{
			set{ file_Type = value;}
			get{return file_Type;}
		}
		public int File_Size
		{
			set{ file_Size = value;}
			get{return file_Size;}
		}
		public DateTime Modify_Time
		{
			set{ modifytime = value;}
			get{return modifytime;}
		}
		public DateTime Creat_Time
		{
			set{ creat_Time = value;}
			get{return creat_Time;}
		}
		public byte[] File_Content
		{
			set{ file_Content = value;}
			get{return file_Content;}
		}
		#endregion Model

	}

}
