/*
 * Holds one user account: contact details, a password string, an emas name and password, company
 * and address, a vehicle status, and the machine values User_mac, User_cpuID, User_hardID,
 * User_harddisk and User_infor. Each property is a get/set pair over its private field, with no
 * validation or transformation on either side. Because of [Serializable], the runtime serializer
 * copies every private field, including both password fields.
 */
using System;
namespace ZENLELIX.Model
{
    /// <summary>
    /// CSIuser:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class CSIuser
    {
        public CSIuser()
        { }
        #region Model
        private long _user_id;
        /// <summary>
        /// Nullable, so a user need not belong to a diagnosis. user_id is a plain long and reads 0
        /// until it is set.
        /// </summary>
        private long? _diagnosis_id;
        private string _user_name;
        private string _user_telephone;
        private string _user_pwd;
        private string _user_qq;
        private string _user_wechat;
        private string _user_emas;
        private string _user_emas_pwd;
        private string _user_remark;
        private string _user_company;
        private string _user_address;
        private string _user_mac;
        private string _user_cpuID;
        private string _user_hardID;
        /// <summary>
        /// This field does not use the underscore prefix of the others, but its property
        /// Vehicle_status still wraps it directly.
        /// </summary>
        private string vehicle_status;
        private string _user_harddisk;
        private string _user_infor;
        /// <summary>
        /// The machine-value properties start with a capital letter, while the account properties
        /// below start lower case. Reflection lookups by name are case-sensitive by default, so
        /// User_mac will not match user_mac.
        /// </summary>
        public string User_cpuID
        {
            set { _user_cpuID = value; }
            get { return _user_cpuID; }
        }
        public string User_hardID
        {
            set { _user_hardID = value; }
            get { return _user_hardID; }
        }
        /// <summary>
        /// 车辆状态
        /// </summary>
        public string Vehicle_status
        {
            set { vehicle_status = value; }
            get { return vehicle_status; }
        }
        public string User_mac
        {
            set { _user_mac = value; }
            get { return _user_mac; }
        }
        public string User_harddisk
        {
            set { _user_harddisk = value; }
            get { return _user_harddisk; }
        }
        public string User_infor
        {
            set { _user_infor = value; }
            get { return _user_infor; }
        }
        public long user_id
        {
            set { _user_id = value; }
            get { return _user_id; }
        }
        public long? diagnosis_id
        {
            set { _diagnosis_id = value; }
            get { return _diagnosis_id; }
        }
        public string user_name
        {
            set { _user_name = value; }
            get { return _user_name; }
        }
        public string user_telephone
        {
            set { _user_telephone = value; }
            get { return _user_telephone; }
        }
        /// <summary>
        /// The setter stores the password string exactly as passed, and the getter returns that
        /// same string.
        /// </summary>
        public string user_pwd
        {
            set { _user_pwd = value; }
            get { return _user_pwd; }
        }
        public string user_qq
        {
            set { _user_qq = value; }
            get { return _user_qq; }
        }
        public string user_wechat
        {
            set { _user_wechat = value; }
            get { return _user_wechat; }
        }
        public string user_emas
        {
            set { _user_emas = value; }
            get { return _user_emas; }
        }
        /// <summary>
        /// Paired with user_emas; both are plain strings held as given.
        /// </summary>
        public string user_emas_pwd
        {
            set { _user_emas_pwd = value; }
            get { return _user_emas_pwd; }
        }
        public string user_remark
        {
            set { _user_remark = value; }
            get { return _user_remark; }
        }
        public string user_company
        {
            set { _user_company = value; }
            get { return _user_company; }
        }
        public string user_address
        {
            set { _user_address = value; }
            get { return _user_address; }
        }
        #endregion Model
    }
}
