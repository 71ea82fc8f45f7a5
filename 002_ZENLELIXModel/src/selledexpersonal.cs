/*
 * Holds one serializable record with a long id, nullable int ssid and number, a string batch, an
 * optional productionTime and a firmwareversion string. The setters store values as given, without
 * checks.
 */
using System;

namespace ZENLELIX.Model
{
	[Serializable]
    public class selledexpersonal
	{
        public selledexpersonal()
		{}
        #region Model
		private long _id;
		/// <summary>
		/// ssid and number are int?, so null marks a value that was never set, which is different
		/// from 0.
		/// </summary>
		private int? _ssid;
        private string _batch;
        private int? _number;
		private DateTime? _productiontime;
		private string _firmwareversion;
		public long id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? ssid
		{
			set{ _ssid=value;}
			get{return _ssid;}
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
			set{ _productiontime=value;}
			get{return _productiontime;}
		}
		public string firmwareversion
		{
			set{ _firmwareversion=value;}
			get{return _firmwareversion;}
		}
		#endregion Model

	}
}
