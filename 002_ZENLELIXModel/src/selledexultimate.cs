/*
 * Holds one serializable record with the same six fields as selledexpersonal: a long id, nullable
 * ssid and number, a batch string, an optional productionTime and a firmwareversion string. Each
 * setter stores its value without checks.
 */
using System;

namespace ZENLELIX.Model
{
	[Serializable]
    public class selledexultimate
	{
        public selledexultimate()
		{}
        #region Model
        private long _id;
        private int? _ssid;
        private string _batch;
        private int? _number;
        /// <summary>
        /// productionTime is DateTime?, so a record without a time keeps null instead of
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _productiontime;
        private string _firmwareversion;
		public long id
		{
			set{ _id=value;}
			get{return _id;}
		}
        public int? ssid
        {
            set { _ssid = value; }
            get { return _ssid; }
        }
        public string batch
        {
            set { _batch = value; }
            get { return _batch; }
        }
        public int? number
        {
            set { _number = value; }
            get { return _number; }
        }
        public DateTime? productionTime
        {
            set { _productiontime = value; }
            get { return _productiontime; }
        }
        public string firmwareversion
        {
            set { _firmwareversion = value; }
            get { return _firmwareversion; }
        }
		#endregion Model

	}
}
