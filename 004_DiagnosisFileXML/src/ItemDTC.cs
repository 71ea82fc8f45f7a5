/*
 * Holds the text of one diagnostic trouble code entry as twelve string properties. Each property
 * is a plain get/set over its own private field, with no checks or conversion, so an empty string
 * and null stay distinct.
 */
namespace DiagnosisFile_XML
{
    /// <summary>
    /// 每个DTC项的具体内容
    /// </summary>
    public class ItemDTC
    {
        /// <summary>
        /// Every field starts as null, so a reader must allow for any field that was never set.
        /// </summary>
        string flag;
        string description;
        string fixservice;
        string degree;
        string reason;
        string result;
        string method;
        string methodAttention;
        string relatedDataflow;
        /// <summary>
        /// Kept only as a path string; nothing in this class opens or checks the file it names.
        /// </summary>
        string picturePath;
        string relatedDepartment;
        string relatedCase;

        public string Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Reads and writes the field spelled fixservice, the one field here whose name is not
        /// camel case.
        /// </summary>
        public string FixService
        {
            get { return fixservice; }
            set { fixservice = value; }
        }

        public string Degree
        {
            get { return degree; }
            set { degree = value; }
        }

        public string Reason
        {
            get { return reason; }
            set { reason = value; }
        }

        public string Result
        {
            get { return result; }
            set { result = value; }
        }

        public string Method
        {
            get { return method; }
            set { method = value; }
        }

        public string MethodAttention
        {
            get { return methodAttention; }
            set { methodAttention = value; }
        }

        public string RelatedDataflow
        {
            get { return relatedDataflow; }
            set { relatedDataflow = value; }
        }

        public string PicturePath
        {
            get { return picturePath; }
            set { picturePath = value; }
        }

        public string RelatedDepartment
        {
            get { return relatedDepartment; }
            set { relatedDepartment = value; }
        }

        public string RelatedCase
        {
            get { return relatedCase; }
            set { relatedCase = value; }
        }

    }

}
