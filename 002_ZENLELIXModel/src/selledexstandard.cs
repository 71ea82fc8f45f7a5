/*
 * Mirrors selledexpersonal field for field as a serializable record. id is a non-nullable long, so
 * a new record reads 0 until set, while ssid, number and productionTime read null and batch and
 * firmwareversion read null as strings.
 */
using System;

namespace ZENLELIX.Model
{
	[Serializable]
    public class selledexstandard
	{
        public selledexstandard()
		{}
        #region Model
		private long _id;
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
