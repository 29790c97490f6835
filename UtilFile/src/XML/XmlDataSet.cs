using System;
using System.Data;
using UtilCommon;

namespace UtilFile.XML
{
    /// <summary>
    /// A table kept in an XML file, read and written through DataSet.ReadXml/WriteXml. Every call
    /// reads the file again, and every change is written back at once. The rows are those of the
    /// first table. A relative path is taken under the program folder.
    /// </summary>
    public class XmlDataSet
    {
        private string path;

        // Whether the file last read held an inline schema; it is written back the same way.
        private bool hasSchema;

        public XmlDataSet(string path)
        {
            this.path = EnvironmentUtil.GetFullPath(path);
        }

        public DataSet GetDataSetByXml()
        {
            DataSet dataSet = new DataSet();
            hasSchema = dataSet.ReadXml(path) == XmlReadMode.ReadSchema;
            return dataSet;
        }

        /// <summary>
        /// The first table's rows that pass rowFilter, in sort order (DataView syntax; "" for all
        /// rows or no sort).
        /// </summary>
        public DataView GetDataViewByXml(string rowFilter, string sort)
        {
            DataSet dataSet = GetDataSetByXml();
            return new DataView(dataSet.Tables[0], rowFilter, sort, DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// Sets columns[i] to values[i] in every row whose keyColumn holds keyValue and saves the
        /// file. False when no row matches, the arrays differ in length, or reading/writing fails.
        /// </summary>
        public bool UpdateXmlRow(string[] columns, string[] values, string keyColumn, string keyValue)
        {
            try
            {
                if (columns.Length != values.Length)
                {
                    return false;
                }
                DataSet dataSet = GetDataSetByXml();
                DataTable table = dataSet.Tables[0];
                bool found = false;
                foreach (DataRow row in table.Rows)
                {
                    if (row[keyColumn].ToString() != keyValue)
                    {
                        continue;
                    }
                    for (int i = 0; i < columns.Length; i++)
                    {
                        row[columns[i]] = values[i];
                    }
                    found = true;
                }
                if (!found)
                {
                    return false;
                }
                Save(dataSet);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the first table's row at rowIndex (file order) and saves the file. False when
        /// the index is out of range or reading/writing fails.
        /// </summary>
        public bool DeleteXmlRowByIndex(int rowIndex)
        {
            try
            {
                DataSet dataSet = GetDataSetByXml();
                DataTable table = dataSet.Tables[0];
                if (rowIndex < 0 || rowIndex >= table.Rows.Count)
                {
                    return false;
                }
                table.Rows[rowIndex].Delete();
                Save(dataSet);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void Save(DataSet dataSet)
        {
            dataSet.AcceptChanges();
            dataSet.WriteXml(path, hasSchema ? XmlWriteMode.WriteSchema : XmlWriteMode.IgnoreSchema);
        }
    }
}
