namespace VelmeFen.Redevelopment.DataAccessLayer
{
    /// <summary>
    /// 数据访问工厂
    /// </summary>
    public class DBFactory
    {
        /// <summary>
        /// "XML" gives the access to an XML data file; any other type gives null.
        /// </summary>
        public static IDataAccess CreateDB(string type)
        {
            if (type == "XML")
            {
                return new XMLDataAccess();
            }
            return null;
        }
    }
}
