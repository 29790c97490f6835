using System;
using System.Collections.Generic;
using System.Data;

namespace BillView.MyControl
{
    /// <summary>
    /// 仓单列表行：各状态的仓单结果集字段相同，按INI文件定义的列填入DataTable。
    /// </summary>
    internal static class BillTable
    {
        /// <summary>
        /// An empty table with one column per ini entry, typed by its DataType.
        /// </summary>
        internal static DataTable NewTable(string tableName, Dictionary<string, VO.ColItemInfoVO> dictColumnInfo)
        {
            DataTable dataTable = new DataTable(tableName);
            foreach (var colItemInfo in dictColumnInfo)
            {
                Type columnType = BillView.Library.DataGridViewHandle.GetColumnType(colItemInfo.Value.DataType);
                dataTable.Columns.Add(new DataColumn(colItemInfo.Key, columnType));
            }
            return dataTable;
        }

        /// <summary>
        /// Sets the field only if the ini file defines that column.
        /// </summary>
        internal static void SetField(DataRow dataRow, string column, object value)
        {
            if (dataRow.Table.Columns.Contains(column))
            {
                dataRow[column] = value;
            }
        }

        /// <summary>
        /// Each field is copied only if the ini file defines that column. Unit is read from
        /// CommodityUnit; BillStyle shows the resource text "BillStyle{BillType}" and BillStyleValue
        /// the code itself.
        /// </summary>
        internal static DataRow AddBillRow(DataTable dataTable, long billID, string breedName, string warehouseID, double commodityQty, string commodityUnit, short billType, string warehouseVoucherID, string createTime, string updateTime)
        {
            DataRow dataRow = dataTable.NewRow();
            SetField(dataRow, "BillID", billID);//仓单号
            SetField(dataRow, "BreedName", breedName);//品种名称
            SetField(dataRow, "WarehouseID", warehouseID);//仓库编号
            SetField(dataRow, "CommodityQty", commodityQty);//商品数量
            SetField(dataRow, "Unit", commodityUnit);//单位
            SetField(dataRow, "BillStyle", Library.ReaderResourceObject.GetResourceString(string.Format("BillStyle{0}", billType)));//仓单类型
            SetField(dataRow, "BillStyleValue", billType);//仓单类型值
            SetField(dataRow, "WarehouseVoucherID", warehouseVoucherID);//仓库凭证号
            SetField(dataRow, "CreateTime", createTime);//创建时间
            SetField(dataRow, "UpdateTime", updateTime);//最后修改时间
            dataTable.Rows.Add(dataRow);
            return dataRow;
        }
    }
}
