/*
 * Reads and rewrites one XML file through a DataSet loaded fresh on each call. CreateFile must run
 * first, because every other method uses the path it stores; it makes sure the file exists.
 * GetDataByXml filters and sorts the first table. WriteXmlData appends a row and UpdateXmlData
 * changes matching rows, and each of them saves the whole DataSet back with its schema.
 */
using System;
using System.Data;
using System.IO;

using UtilCommon;

namespace ReactTradeView.Library
{
    /// <summary>
    /// 预警信息 XML 文件（{用户}alert.xml、{用户}alertMessage.xml）的读写。CreateFile 指定文件，
    /// 文件不存在时按同目录下去掉用户代码的模板文件（alert.xml、alertMessage.xml）建立。
    /// </summary>
    public class XmlFileHandle
    {
        private string filePath;

        /// <summary>
        /// 指定文件，不存在时建立
        /// </summary>
        public void CreateFile(string path)
        {
            // Later calls read and write this resolved full path.
            filePath = EnvironmentUtil.GetFullPath(path);
            if (File.Exists(filePath))
            {
                return;
            }
            string directory = Path.GetDirectoryName(filePath);
            Directory.CreateDirectory(directory);
            string fileName = Path.GetFileName(filePath);
            string userID = SYSCommon.CommonMemoryData.GetInstance().CurUserID;
            // The template name drops the current user ID prefix: for user U1 and file
            // U1alert.xml, the template is alert.xml in the same directory.
            if (!string.IsNullOrEmpty(userID) && fileName.StartsWith(userID))
            {
                string template = Path.Combine(directory, fileName.Substring(userID.Length));
                if (File.Exists(template))
                {
                    File.Copy(template, filePath);
                    return;
                }
            }
            // With no template, an empty dataset is written with its schema, so later reads find
            // zero tables.
            new DataSet("NewDataSet").WriteXml(filePath, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// 按过滤条件和排序读取数据
        /// </summary>
        public DataTable GetDataByXml(string rowFilter, string sort)
        {
            DataSet dataSet = ReadDataSet();
            // An empty file has no tables, so an empty DataTable is returned rather than indexing
            // Tables[0].
            if (dataSet.Tables.Count == 0)
            {
                return new DataTable();
            }
            // rowFilter and sort use DataView expression syntax; ToTable copies only the rows that
            // match.
            DataView dataView = new DataView(dataSet.Tables[0], rowFilter, sort, DataViewRowState.CurrentRows);
            return dataView.ToTable();
        }

        /// <summary>
        /// 新增一行；names 中没有 AlertID 时按最大值加一自动编号。成功返回 "true"
        /// </summary>
        public string WriteXmlData(string[] names, string[] values)
        {
            try
            {
                DataSet dataSet = ReadDataSet();
                DataTable table = dataSet.Tables[0];
                DataRow row = table.NewRow();
                // Numbers the row only if the table has AlertID and the caller did not supply it.
                // With existing IDs 3 and 7 the new row gets 8; an empty table gives 1.
                if (table.Columns.Contains("AlertID") && Array.IndexOf(names, "AlertID") < 0)
                {
                    int maxID = 0;
                    foreach (DataRow item in table.Rows)
                    {
                        maxID = Math.Max(maxID, ConvertType.StrToInt(item["AlertID"].ToString()));
                    }
                    row["AlertID"] = (maxID + 1).ToString();
                }
                // names and values are paired by index.
                for (int i = 0; i < names.Length; i++)
                {
                    row[names[i]] = values[i];
                }
                table.Rows.Add(row);
                dataSet.WriteXml(filePath, XmlWriteMode.WriteSchema);
                // The result is text: "true" on success, otherwise the exception message. A file
                // with no table makes Tables[0] throw and returns that message.
                return "true";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 修改 keyName 等于 keyValue 的行
        /// </summary>
        public bool UpdateXmlData(string[] names, string[] values, string keyName, string keyValue)
        {
            try
            {
                DataSet dataSet = ReadDataSet();
                bool found = false;
                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    // Compared as strings, and every matching row is updated, not just the first.
                    if (row[keyName].ToString() == keyValue)
                    {
                        for (int i = 0; i < names.Length; i++)
                        {
                            row[names[i]] = values[i];
                        }
                        found = true;
                    }
                }
                // The file is rewritten only when at least one row matched; any exception, such as
                // an unknown column name, returns false.
                if (found)
                {
                    dataSet.WriteXml(filePath, XmlWriteMode.WriteSchema);
                }
                return found;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private DataSet ReadDataSet()
        {
            DataSet dataSet = new DataSet();
            dataSet.ReadXml(filePath);
            return dataSet;
        }
    }
}
