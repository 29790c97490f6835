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
        /// Each field is copied only if the ini file defines that column. Unit is read from
        /// CommodityUnit; BillStyle shows the resource text "BillStyle{BillType}" and BillStyleValue
        /// the code itself.
        /// </summary>
        internal static DataRow AddBillRow(DataTable dataTable, long billID, string breedName, string warehouseID, double commodityQty, string commodityUnit, short billType, string warehouseVoucherID, string createTime, string updateTime)
        {
            DataRow dataRow = dataTable.NewRow();
            if (dataTable.Columns.Contains("BillID"))//仓单号
            {
                dataRow["BillID"] = billID;
            }
            if (dataTable.Columns.Contains("BreedName"))//品种名称
            {
                dataRow["BreedName"] = breedName;
            }
            if (dataTable.Columns.Contains("WarehouseID"))//仓库编号
            {
                dataRow["WarehouseID"] = warehouseID;
            }
            if (dataTable.Columns.Contains("CommodityQty"))//商品数量
            {
                dataRow["CommodityQty"] = commodityQty;
            }
            if (dataTable.Columns.Contains("Unit"))//单位
            {
                dataRow["Unit"] = commodityUnit;
            }
            if (dataTable.Columns.Contains("BillStyle"))//仓单类型
            {
                dataRow["BillStyle"] = Library.ReaderResourceObject.GetResourceString(string.Format("BillStyle{0}", billType));
            }
            if (dataTable.Columns.Contains("BillStyleValue"))//仓单类型值
            {
                dataRow["BillStyleValue"] = billType;
            }
            if (dataTable.Columns.Contains("WarehouseVoucherID"))//仓库凭证号
            {
                dataRow["WarehouseVoucherID"] = warehouseVoucherID;
            }
            if (dataTable.Columns.Contains("CreateTime"))//创建时间
            {
                dataRow["CreateTime"] = createTime;
            }
            if (dataTable.Columns.Contains("UpdateTime"))//最后修改时间
            {
                dataRow["UpdateTime"] = updateTime;
            }
            dataTable.Rows.Add(dataRow);
            return dataRow;
        }
    }
}
