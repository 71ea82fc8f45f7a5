using System.Collections.Generic;
using System.Data;

namespace VelmeFen.Redevelopment.DataAccessLayer
{
    /// <summary>
    /// 数据访问接口: reads the tables of one data file.
    /// </summary>
    public interface IDataAccess
    {
        /// <summary>
        /// Sets the file that the other calls read.
        /// </summary>
        void SetCofig(string path);

        /// <summary>
        /// The row of table whose hex FLAG is key, or null.
        /// </summary>
        DataRow GetRow(int key, string table);

        /// <summary>
        /// The row of table whose FLAG is key and whose filterColumn is filterValue, both written in the radix given, or null.
        /// </summary>
        DataRow GetRow(int key, string table, string filterColumn, int filterValue, int radix);

        /// <summary>
        /// The values of column in the rows of table that lie under the element whose keyColumn is keyValue.
        /// </summary>
        List<string> GetListAccordingToKey(string column, string table, string keyColumn, string keyValue);

        /// <summary>
        /// As above, for a column that is an attribute of the table's element (columnKind 1).
        /// </summary>
        List<string> GetListAccordingToKey(string column, string table, int columnKind, string keyColumn, string keyValue);
    }
}
