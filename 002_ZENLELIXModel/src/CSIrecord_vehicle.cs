/*
 * Holds one vehicle record for a diagnosis: record_vehicle_lisence, engine number, vin,
 * manufacturer, type and kind, all as strings. Each property reads or writes its private field
 * without validation.
 */
using System;
namespace ZENLELIX.Model
{
	/// <summary>
	/// CSIrecord_vehicle:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class CSIrecord_vehicle
	{
		public CSIrecord_vehicle()
		{}
		#region Model
		private long _record_vehicle_id;
		/// <summary>
		/// Nullable, so a vehicle may exist without a diagnosis. ECU records point back here
		/// through their own nullable record_vehicle_id.
		/// </summary>
		private long? _diagnosis_id;
		private string _record_vehicle_lisence;
		private string _record_vehicle_enginenumber;
		/// <summary>
		/// The vin is stored as given; this class does not check its length or characters.
		/// </summary>
		private string _record_vehicle_vin;
		private string _record_vehicle_manufacturer;
		private string _record_vehicle_type;
        /// <summary>
        /// kind is kept apart from type, and both are free text.
        /// </summary>
        private string _record_vehicle_kind;
        public long record_vehicle_id
		{
			set{ _record_vehicle_id=value;}
			get{return _record_vehicle_id;}
		}
		public long? diagnosis_id
		{
			set{ _diagnosis_id=value;}
			get{return _diagnosis_id;}
		}
		public string record_vehicle_lisence
		{
			set{ _record_vehicle_lisence=value;}
			get{return _record_vehicle_lisence;}
		}
		public string record_vehicle_enginenumber
		{
			set{ _record_vehicle_enginenumber=value;}
			get{return _record_vehicle_enginenumber;}
		}
		public string record_vehicle_vin
		{
			set{ _record_vehicle_vin=value;}
			get{return _record_vehicle_vin;}
		}
		public string record_vehicle_manufacturer
		{
			set{ _record_vehicle_manufacturer=value;}
			get{return _record_vehicle_manufacturer;}
		}
		public string record_vehicle_type
		{
			set{ _record_vehicle_type=value;}
			get{return _record_vehicle_type;}
		}
		public string record_vehicle_kind
		{
			set{ _record_vehicle_kind=value;}
			get{return _record_vehicle_kind;}
		}
  
        #endregion Model
    }
}
