/*
 * Loads one XML file into a DataSet in SetCofig and answers row and list lookups by scanning its
 * tables. GetRow returns the first row whose FLAG text, parsed as an integer, equals the key;
 * GetListAccordingToKey walks each row's parent relations to collect values of rows nested under a
 * matching parent element. SetCofig must come first, as every lookup reads dataSet, which is null
 * until then.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace VelmeFen.Redevelopment.DataAccessLayer
{
    /// <summary>
    /// Reads an XML data file into a DataSet: every repeated element becomes a table, its attributes and simple child
    /// elements become columns, and a nested table is related to the table of its parent element.
    /// </summary>
    public class XMLDataAccess : IDataAccess
    {
        /// <summary>
        /// Replaced by each SetCofig call and read by all lookups.
        /// </summary>
        DataSet dataSet;

        public void SetCofig(string path)
        {
            dataSet = new DataSet();
            // dataSet is assigned before the file opens, so a missing file throws here and leaves
            // an empty set behind.
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                dataSet.ReadXml(stream);
            }
        }

        public DataRow GetRow(int key, string table)
        {
            // A table name not in the file gives null from Tables, so the loop throws
            // NullReferenceException.
            foreach (DataRow row in dataSet.Tables[table].Rows)
            {
                // Example: a FLAG of "1A" parses to 26 and matches key 26; text that is not hex
                // throws FormatException.
                if (Convert.ToInt32(row["FLAG"].ToString(), 16) == key)
                {
                    return row;
                }
            }
            return null;
        }

        public DataRow GetRow(int key, string table, string filterColumn, int filterValue, int radix)
        {
            foreach (DataRow row in dataSet.Tables[table].Rows)
            {
                // Both columns are parsed in the same radix: with radix 10, FLAG "12" and a filter
                // column of "3" match key 12 and filterValue 3.
                if (Convert.ToInt32(row["FLAG"].ToString(), radix) == key && Convert.ToInt32(row[filterColumn].ToString(), radix) == filterValue)
                {
                    return row;
                }
            }
            return null;
        }

        public List<string> GetListAccordingToKey(string column, string table, string keyColumn, string keyValue)
        {
            DataTable dataTable = dataSet.Tables[table];
            List<string> values = new List<string>();
            foreach (DataRow row in dataTable.Rows)
            {
                // A row is tested against each parent relation, so it is added once per relation
                // whose parent matches; rows of a top-level table have no parent relation and add
                // nothing.
                foreach (DataRelation relation in dataTable.ParentRelations)
                {
                    DataRow parent = row.GetParentRow(relation);
                    if (parent != null && parent[keyColumn].ToString() == keyValue)
                    {
                        values.Add(row[column].ToString());
                    }
                }
            }
            return values;
        }

        public List<string> GetListAccordingToKey(string column, string table, int columnKind, string keyColumn, string keyValue)
        {
            // ReadXml turns attributes and simple child elements alike into table columns, so this
            // overload forwards to the four-argument lookup.
            return GetListAccordingToKey(column, table, keyColumn, keyValue);
        }
    }
}
