/*
 * Holds one serializable record with a long id, nullable ssid and number, a batch string, an
 * optional productionTime and a firmwareversion string, each set and returned unchanged; its shape
 * matches tizadiagsmartv2.
 */
using System;

namespace ZENLELIX.Model
{
	[Serializable]
    public class tizadiagsmartvehicle
	{
        public tizadiagsmartvehicle()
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
			set{ _number=value;}
			get{return _number;}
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
