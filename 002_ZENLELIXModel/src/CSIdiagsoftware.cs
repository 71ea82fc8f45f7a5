/*
 * Holds one diagsoftware entry: a long id and four strings for name, picture, description and
 * remark, all read and written as they are.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIdiagsoftware
    {
        #region Variables
        private long _diagsoftware_id;
        private string _diagsoftware_name;
        /// <summary>
        /// Stored as text only; a null or empty value is accepted and passed back unchanged.
        /// </summary>
        private string _diagsoftware_picture;
        private string _diagsoftware_description;
        private string _diagsoftware_remark;
        #endregion

        #region Functions
        /// <summary>
        /// Kept so the type still has a public parameterless constructor, which XmlSerializer
        /// needs, even if other constructors are added.
        /// </summary>
        public CSIdiagsoftware()
        {
        }//new


        public long diagsoftware_id
        {
            get { return _diagsoftware_id; }
            set { _diagsoftware_id = value; }
        }//diagsoftware_id

        public string diagsoftware_name
        {
            get { return _diagsoftware_name; }
            set { _diagsoftware_name = value; }
        }//diagsoftware_name

        public string diagsoftware_picture
        {
            get { return _diagsoftware_picture; }
            set { _diagsoftware_picture = value; }
        }//diagsoftware_picture

        public string diagsoftware_description
        {
            get { return _diagsoftware_description; }
            set { _diagsoftware_description = value; }
        }//diagsoftware_description

        public string diagsoftware_remark
        {
            get { return _diagsoftware_remark; }
            set { _diagsoftware_remark = value; }
        }//diagsoftware_remark
        #endregion
    }
}
