/*
 * Records one entry that links an ID to a User_name at a Time and carries its own Record_ID. The
 * Record_ID property is backed by the field named recordid.
 */
using System;

namespace ZENLELIX.Model
{
	/// <summary>
	/// ZENLELIX_popup_collection类
	/// </summary>
	public class ZENLELIX_popup_collection
	{
		#region Model
		private long recordid;        
		private long iD;
        private string user_name;
        /// <summary>
        /// Time is non-nullable, so an entry whose time was never set reads as DateTime.MinValue.
        /// </summary>
        private DateTime time;
		public long Record_ID
		{
			set{ recordid = value;}
			get{return recordid;}
		}
        public long ID
        {
            set { iD = value; }
            get { return iD; }
        }
        public string User_name
        {
            set { user_name = value; }
            get { return user_name; }
        }
		public DateTime Time
		{
			set{ time = value;}
			get{return time;}
		}
		#endregion Model

	}
}
