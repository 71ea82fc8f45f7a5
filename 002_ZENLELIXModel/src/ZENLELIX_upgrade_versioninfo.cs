/*
 * Describes one version record: a long Version_ID, six string fields for name, enable flag, type,
 * platform, language and description, and a Version_Time. Properties are plain pass-throughs, and
 * Version_Enable is free text, so callers decide which values count as enabled.
 */
using System;

namespace ZENLELIX.Model
{
	public class ZENLELIX_upgrade_versioninfo
	{
		#region Model
		private long version_ID;
		private string version_Name;
		private string version_Enable;
		private string version_Type;
        private string version_Platform;
        private string version_Language;
		private string version_Description;
		/// <summary>
		/// Version_Time is a non-nullable DateTime and reads DateTime.MinValue when never set.
		/// </summary>
		private DateTime version_Time;

		public long Version_ID
		{
			set{ version_ID = value;}
			get{return version_ID;}
		}

		public string Version_Name
		{
			set{ version_Name = value;}
			get{return version_Name;}
		}

		public string Version_Enable
		{
			set{ version_Enable = value;}
			get{return version_Enable;}
		}

		public string Version_Type
		{
			set{ version_Type = value;}
			get{return version_Type;}
		}

        public string Version_Platform
        {
            set { version_Platform = value; }
            get { return version_Platform; }
        }

        public string Version_Language
        {
            set { version_Language = value; }
            get { return version_Language; }
        }

		public string Version_Description
		{
			set{ version_Description = value;}
			get{return version_Description;}
		}

		public DateTime Version_Time
		{
			set{ version_Time = value;}
			get{return version_Time;}
		}
		#endregion Model
	}
}
