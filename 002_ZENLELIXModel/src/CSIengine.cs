/*
 * Holds one engine entry as a long id and name, picture, description and remark strings, with no
 * logic beyond get and set.
 */
using System;

namespace ZENLELIX.Model
{
    /// <summary>
    /// Has the same shape as CSIdiaghardware and CSIdiagsoftware, an id and the same four kinds of
    /// string, but the types are separate and cannot be used in place of each other.
    /// </summary>
    [Serializable()]
    public class CSIengine
    {
        #region Variables
        /// <summary>
        /// Reads 0 until set on a new instance.
        /// </summary>
        private long _engine_id;
        private string _engine_name;
        private string _engine_picture;
        private string _engine_description;
        private string _engine_remark;
        #endregion

        #region Functions
        public CSIengine()
        {
        }//new


        public long engine_id
        {
            get { return _engine_id; }
            set { _engine_id = value; }
        }//engine_id

        public string engine_name
        {
            get { return _engine_name; }
            set { _engine_name = value; }
        }//engine_name

        public string engine_picture
        {
            get { return _engine_picture; }
            set { _engine_picture = value; }
        }//engine_picture

        public string engine_description
        {
            get { return _engine_description; }
            set { _engine_description = value; }
        }//engine_description

        public string engine_remark
        {
            get { return _engine_remark; }
            set { _engine_remark = value; }
        }//engine_remark
        #endregion
    }
}
