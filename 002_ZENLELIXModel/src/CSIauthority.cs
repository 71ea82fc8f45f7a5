/*
 * Holds one authority entry as an id plus a name and a description string, each read and written
 * directly through its property with no checks.
 */
using System;

namespace ZENLELIX.Model
{
    [Serializable()]
    public class CSIauthority
    {
        #region Variables
        private long _authority_id;
        private string _authority_name;
        private string _authority_description;
        #endregion

        #region Functions
        /// <summary>
        /// Kept public and parameterless so serializers such as XmlSerializer can create the object
        /// before setting its properties.
        /// </summary>
        public CSIauthority()
        {
        }//new


        public long authority_id
        {
            get { return _authority_id; }
            set { _authority_id = value; }
        }//authority_id

        public string authority_name
        {
            get { return _authority_name; }
            set { _authority_name = value; }
        }//authority_name

        public string authority_description
        {
            get { return _authority_description; }
            set { _authority_description = value; }
        }//authority_description
        #endregion
    }
}
