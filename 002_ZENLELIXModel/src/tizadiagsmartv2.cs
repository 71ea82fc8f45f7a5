/*
 * Holds one serializable record with the same six fields as tizadiagsmartjalsatix: id, ssid,
 * batch, number, productionTime and firmwareversion. No class links the two, so a field added to
 * one is not added to the other.
 */
using System;

namespace ZENLELIX.Model
{
	[Serializable]
    public class tizadiagsmartv2
	{
        public tizadiagsmartv2()
		{}
        #region Model
        private long _id;
        private int? _ssid;
        private string _batch;
        private int? _number;
        /// <summary>
        /// productionTime is nullable, and nothing here checks that a time given to it is in any
        /// particular range.
        /// </summary>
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
