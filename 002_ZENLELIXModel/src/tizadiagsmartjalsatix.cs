/*
 * Holds one serializable record shaped like selledexpersonal, with a long id, nullable int ssid
 * and number, string batch and firmwareversion, and a nullable productionTime. The properties are
 * bare pass-throughs, so a new record reads 0 for id and null for every other field.
 */
using System;

namespace ZENLELIX.Model
{
	[Serializable]
    public class tizadiagsmartjalsatix
	{
        public tizadiagsmartjalsatix()
		{}
        #region Model
        private long _id;
        /// <summary>
        /// ssid and number are int?; null and 0 are different states, and no setter turns one into
        /// the other.
        /// </summary>
        private int? _ssid;
        private string _batch;
        private int? _number;
        private DateTime? _productiontime;
        private string _firmwareversion;
        public long id
        {
            set { _id = value; }
            get { return _id; }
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
