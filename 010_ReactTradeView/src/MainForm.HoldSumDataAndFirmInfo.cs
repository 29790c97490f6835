/*
 * Builds and refreshes the main form's holding summary grid and its account information tiles.
 * GetHoldDataSet turns a list of holding records into a table whose columns come from
 * dictHoldColumnInfo, and DataTableAddHold or DataViewAddHold append a total row to it.
 * UpdateHoldInfo later walks the grid, filling floating profit from the detail table and close
 * prices from the live quote collections. The account tiles are created once by
 * InitFirmInfoColumnInfo as panels that each hold a caption label and a value label, and
 * AddFirmControl lays them out. QueryFirmInfo starts an asynchronous query, and its callback hands
 * the result to FillFirmInfo on the synchronization context's thread. Tile code relies on
 * columnLabelList holding exactly two labels per entry of pnlList, in the same order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using ReactProtocol.Zenvovel.VO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

using ReactTradeView.Library;
using ReactTradeView.VO;
using ReactService;
using ReactService.Handle;
using ReactService.Service;
using ReactService.Enum;

using OwnDrawControl.Zenvovel.Control.MyPanel;
using SYSCommon;
using SYSCommon.Enum;
using SYSCommon.Library;
using UtilCommon;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using UtilFile.INI;



namespace ReactTradeView
{
    public partial class MainForm : Form
    {
        #region 合同汇总

        /// <summary>
        /// 更新合同汇总表
        /// </summary>
        /// <param name="o"></param>
        private void UpdateHoldInfo(object o)
        {
            try
            {
                // This is a reentry guard: while an earlier pass is still running, a new call does
                // nothing. The finally block clears the flag on every exit, including the early
                // returns below.
                if (updateHoldF6Flag)
                {
                    return;
                }
                updateHoldF6Flag = true;
                DataTable dataTable = null;
                if (holdDetailDataSetF2 == null)
                {
                    return;
                }
                // Only the fetch of the table reference happens under lockHoldDetailTable; the
                // rows are read afterwards without holding the lock.
                lock (lockHoldDetailTable)
                {
                    dataTable = holdDetailDataSetF2.Tables["HoldDetailTable"];
                }
                // With no detail rows there is nothing to sum, so the grid keeps the values it
                // already shows.
                if (dataTable == null || dataTable.Rows.Count == 0)
                {
                    updateHoldF6Flag = false;
                    return;
                }

                // The row count is read once, and each grid row is visited in order, including a
                // total row if one is present.
                int rowCount = dgvHold.RowCount;

                for (int i = 0; i < rowCount; i++)
                {
                    string commodityID = dgvHold.Rows[i].Cells["CommodityID"].Value.ToString();
                    string buySell = dgvHold.Rows[i].Cells["BuySell"].Value.ToString();
                    double floatingPL = 0.0;

                    // Builds a filter expression for Select and Compute. Single quotes are doubled
                    // so a quote inside an ID cannot end the string literal. For commodity AB'1 on
                    // side 1, the filter is CommodityID='AB''1' and BuySell='1'.
                    string strF2Filter = string.Format(" CommodityID='{0}' and BuySell='{1}' ",
                        commodityID.Replace("'", "''"), buySell.Replace("'", "''"));
                    DataRow[] dataRows = dataTable.Select(strF2Filter);
                    // Compute returns DBNull when no rows match, so the sum is only taken when
                    // Select found rows; otherwise floatingPL stays 0. TryParse also leaves 0 if
                    // the result text is not a number.
                    if (dataRows.Length > 0)
                    {
                        double.TryParse(dataTable.Compute("Sum(FloatingPL)", strF2Filter).ToString(), out floatingPL);
                    }
                    // Positive profit gets the up colour, exactly zero the equal colour and
                    // negative the down colour. The selection colour is set to match so the colour
                    // stays visible on a selected row.
                    DataGridViewCellStyle plStyle = new DataGridViewCellStyle();
                    if (floatingPL > 0)
                    {
                        plStyle.ForeColor = SysColors.UpColor;
                    }
                    else if (floatingPL == 0)
                    {
                        plStyle.ForeColor = SysColors.EqualsColor;
                    }
                    else
                    {
                        plStyle.ForeColor = SysColors.DownColor;
                    }

                    dgvHold.Rows[i].Cells["FloatingPL"].Style = plStyle;
                    dgvHold.Rows[i].Cells["FloatingPL"].Style.SelectionForeColor = plStyle.ForeColor;
                    // An ordinary row shows the summed profit of its matching detail rows. The
                    // total row instead copies FloatingPL from the detail table's last row, but
                    // only when that row is itself a total row; otherwise the total cell keeps its
                    // old value.
                    if (dgvHold.Rows[i].Cells["CommodityName"].Value.ToString()
                        != ReaderResourceObject.GetResourceString("TOTAL"))
                    {
                        dgvHold.Rows[i].Cells["FloatingPL"].Value = floatingPL;
                    }
                    else
                    {
                        int rowsCount = dataTable.Rows.Count;
                        if (dataTable.Rows[rowsCount - 1]["CommodityName"].ToString()
                            == ReaderResourceObject.GetResourceString("TOTAL"))
                        {
                            double sumFloatingPL = ConvertType.StrToDouble(
                                dataTable.Rows[rowsCount - 1]["FloatingPL"].ToString());
                            DataGridViewCellStyle sumPlStyle = new DataGridViewCellStyle();
                            if (sumFloatingPL > 0)
                            {
                                sumPlStyle.ForeColor = SysColors.UpColor;
                            }
                            else if (sumFloatingPL == 0)
                            {
                                sumPlStyle.ForeColor = SysColors.EqualsColor;
                            }
                            else
                            {
                                sumPlStyle.ForeColor = SysColors.DownColor;
                            }
                            dgvHold.Rows[i].Cells["FloatingPL"].Style = sumPlStyle;
                            dgvHold.Rows[i].Cells["FloatingPL"].Style.SelectionForeColor = sumPlStyle.ForeColor;
                            dgvHold.Rows[i].Cells["FloatingPL"].Value = sumFloatingPL;
                        }
                    }

                    // Close prices come from live quotes except in ClearSql or SettSql status,
                    // when the cell is set to 0. A buy holding takes the quote's SellPrice and a
                    // sell holding takes its BuyPrice. For example, a buy holding with quote
                    // BuyPrice 100.5 and SellPrice 100.0 shows 100.0. A commodity missing from the
                    // quote collection keeps its previous value.
                    if (ReactMemoryData.GetInstance().CurSystemStatus != ESystemStatus.ClearSql
                        && ReactMemoryData.GetInstance().CurSystemStatus != ESystemStatus.SettSql)
                    {
                        // IdentityType is parsed into EIdentity. Client and member users read
                        // different quote collections, and any other identity leaves ClosePrice
                        // untouched.
                        EIdentity identity = (EIdentity)ConvertType.StrToInt(
                            CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                        if (identity == EIdentity.EClient)
                        {
                            Dictionary<string, CommDataCollectionVO> dictCommDataCollection =
                                (Dictionary<string, CommDataCollectionVO>)CommDataCollectionHandle.GetCommDataCollection();

                            // The BuySell cell holds the numeric code of EBuySell, so it is
                            // compared with the enum's decimal string form ("d").
                            if (buySell == EBuySell.Buy.ToString("d"))
                            {
                                if (dictCommDataCollection != null
                                && dictCommDataCollection.ContainsKey(commodityID))
                                {
                                    dgvHold.Rows[i].Cells["ClosePrice"].Value
                                        = dictCommDataCollection[commodityID].SellPrice.ToString();
                                }
                            }
                            else if (buySell == EBuySell.Sell.ToString("d"))
                            {
                                if (dictCommDataCollection != null
                                    && dictCommDataCollection.ContainsKey(commodityID))
                                {
                                    dgvHold.Rows[i].Cells["ClosePrice"].Value
                                        = dictCommDataCollection[commodityID].BuyPrice.ToString();
                                }
                            }
                        }
                        else if (identity == EIdentity.EMember)
                        {
                            Dictionary<string, CommDataMemberCollectionVO> dictCommDataMemberCollection =
                                (Dictionary<string, CommDataMemberCollectionVO>)MemberCommDataColletionHandle.GetCommDataMemberCollection();
                            if (buySell == EBuySell.Buy.ToString("d"))
                            {
                                if (dictCommDataMemberCollection != null
                                    && dictCommDataMemberCollection.ContainsKey(commodityID))
                                {
                                    dgvHold.Rows[i].Cells["ClosePrice"].Value
                                        = dictCommDataMemberCollection[commodityID].SellPrice.ToString();
                                }
                            }
                            else if (buySell == EBuySell.Sell.ToString("d"))
                            {
                                if (dictCommDataMemberCollection != null
                                    && dictCommDataMemberCollection.ContainsKey(commodityID))
                                {
                                    dgvHold.Rows[i].Cells["ClosePrice"].Value
                                        = dictCommDataMemberCollection[commodityID].BuyPrice.ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        dgvHold.Rows[i].Cells["ClosePrice"].Value = 0;
                    }


                }


                updateHoldF6Flag = false;

            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so one failed refresh does not propagate
                // to the caller; the finally still resets the guard flag.
                ReactMemoryData.GetInstance().ReactLogger.Error(
                    "更新F6合同汇总datagridview出错，错误原因：" + ex.Message);
            }
            finally { updateHoldF6Flag = false; }
        }

        /// <summary>
        /// 获取合同汇总DataSet
        /// </summary>
        /// <param name="holdInfoList"></param>
        /// <returns></returns>
        private DataSet GetHoldDataSet(List<HoldInfoCollectionVO> holdInfoList)
        {
            // Returns a DataSet holding a single table named HoldTable, or null if anything throws
            // while building it.
            DataSet resultDataSet = new DataSet();
            DataTable dataTable = new DataTable("HoldTable");
            try
            {
                // 创建列名
                foreach (KeyValuePair<string, ColItemInfoVO> colItem in dictHoldColumnInfo)
                {
                    // Columns and their order come from dictHoldColumnInfo, and each column's CLR
                    // type comes from its configured DataType. Every later assignment checks
                    // Columns.Contains first, so a field missing from the configuration is simply
                    // not filled.
                    Type curType = DataGridViewHandle.GetColumnType(colItem.Value.DataType);
                    DataColumn curColumn = new DataColumn(colItem.Key, curType);
                    dataTable.Columns.Add(curColumn);
                }
                resultDataSet.Tables.Add(dataTable);
                // 将数据添加到表中

                for (int i = 0; i < holdInfoList.Count; i++)
                {
                    HoldInfoCollectionVO holdInfo = holdInfoList[i];
                    // NewRow does not attach the row to the table; that only happens at Rows.Add
                    // at the end of the loop body, so a record skipped with continue leaves
                    // nothing behind.
                    DataRow curDataRow = dataTable.NewRow();

                    if (dataTable.Columns.Contains("CurHoldQuantity"))
                    {
                        // Records with zero or negative quantity are dropped, but this filter only
                        // applies when the CurHoldQuantity column is configured.
                        if (holdInfo.Quantity <= 0)
                        {
                            continue;
                        }
                        curDataRow["CurHoldQuantity"] = holdInfo.Quantity;
                    }


                    if (dataTable.Columns.Contains("CommodityName"))
                    {
                        Dictionary<string, CommodityCollectionVO> dictCommidyty =
                            (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                        // The commodity name is looked up by ID, and an unknown ID or a missing
                        // collection shows "--".
                        if (dictCommidyty != null && dictCommidyty.ContainsKey(holdInfo.CommodityID))
                        {
                            curDataRow["CommodityName"] = dictCommidyty[holdInfo.CommodityID].CommodityName;
                        }
                        else
                        {
                            curDataRow["CommodityName"] = "--";
                        }
                    }



                    if (dataTable.Columns.Contains("CommodityID"))
                    {
                        curDataRow["CommodityID"] = holdInfo.CommodityID;
                    }

                    if (dataTable.Columns.Contains("BuySellText"))
                    {
                        // Only the buy and sell codes get a localized label; any other code leaves
                        // BuySellText as DBNull.
                        if (holdInfo.BuySell == (int)EBuySell.Buy)
                        {
                            curDataRow["BuySellText"] = ReaderResourceObject.GetResourceString("BUYSELL1");
                        }
                        else if (holdInfo.BuySell == (int)EBuySell.Sell)
                        {
                            curDataRow["BuySellText"] = ReaderResourceObject.GetResourceString("BUYSELL2");
                        }
                    }

                    if (dataTable.Columns.Contains("BuySell"))
                    {
                        curDataRow["BuySell"] = holdInfo.BuySell;
                    }

                    if (dataTable.Columns.Contains("FloatingPL"))
                    {
                        // Floating profit starts at 0 here and is filled in later by
                        // UpdateHoldInfo from the detail table.
                        curDataRow["FloatingPL"] = 0;
                    }


                    if (dataTable.Columns.Contains("OpenAveragePrice"))
                    {
                        curDataRow["OpenAveragePrice"] = holdInfo.OpenAveragePrice;
                    }

                    if (dataTable.Columns.Contains("HoldAveragePrice"))
                    {
                        curDataRow["HoldAveragePrice"] = holdInfo.HoldAveragePrice;
                    }


                    if (dataTable.Columns.Contains("ClosePrice"))
                    {
                        // Uses the same close-price rule as UpdateHoldInfo. A buy holding uses
                        // SellPrice and a sell holding uses BuyPrice. The value is 0 when the
                        // commodity has no quote or the system is in ClearSql or SettSql status. A
                        // quoted commodity whose BuySell is neither code, or a user whose identity
                        // is neither client nor member, leaves the cell DBNull.
                        if (ReactMemoryData.GetInstance().CurSystemStatus != ESystemStatus.ClearSql
                            && ReactMemoryData.GetInstance().CurSystemStatus != ESystemStatus.SettSql)
                        {
                            EIdentity identity = (EIdentity)ConvertType.StrToInt(
                                            CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                            if (identity == EIdentity.EClient)
                            {
                                Dictionary<string, CommDataCollectionVO> dictCommDataCollection =
                                    (Dictionary<string, CommDataCollectionVO>)CommDataCollectionHandle.GetCommDataCollection();
                                if (dictCommDataCollection != null
                                    && dictCommDataCollection.ContainsKey(holdInfo.CommodityID))
                                {
                                    if (holdInfo.BuySell == (int)EBuySell.Buy)
                                    {
                                        curDataRow["ClosePrice"] = dictCommDataCollection[holdInfo.CommodityID].SellPrice;
                                    }
                                    else if (holdInfo.BuySell == (int)EBuySell.Sell)
                                    {
                                        curDataRow["ClosePrice"] = dictCommDataCollection[holdInfo.CommodityID].BuyPrice;
                                    }
                                }
                                else
                                {
                                    curDataRow["ClosePrice"] = 0;
                                }
                            }
                            else if (identity == EIdentity.EMember)
                            {
                                Dictionary<string, CommDataMemberCollectionVO> dictCommDataMemberCollection =
                                    (Dictionary<string, CommDataMemberCollectionVO>)MemberCommDataColletionHandle.GetCommDataMemberCollection();
                                if (dictCommDataMemberCollection != null
                                    && dictCommDataMemberCollection.ContainsKey(holdInfo.CommodityID))
                                {
                                    if (holdInfo.BuySell == (int)EBuySell.Buy)
                                    {
                                        curDataRow["ClosePrice"] = dictCommDataMemberCollection[holdInfo.CommodityID].SellPrice;
                                    }
                                    else if (holdInfo.BuySell == (int)EBuySell.Sell)
                                    {
                                        curDataRow["ClosePrice"] = dictCommDataMemberCollection[holdInfo.CommodityID].BuyPrice;
                                    }
                                }
                                else
                                {
                                    curDataRow["ClosePrice"] = 0;
                                }
                            }
                        }
                        else
                        {
                            curDataRow["ClosePrice"] = 0;
                        }

                    }

                    if (dataTable.Columns.Contains("OccupyMargin"))
                    {
                        // Negative margin is shown as 0, so -12.5 becomes 0 while 30 stays 30.
                        curDataRow["OccupyMargin"] = holdInfo.Margin >= 0 ? holdInfo.Margin : 0;
                    }

                    if (dataTable.Columns.Contains("TradeFee"))
                    {
                        curDataRow["TradeFee"] = holdInfo.TradeFee;
                    }

                    if (dataTable.Columns.Contains("FreezeQty"))
                    {
                        curDataRow["FreezeQty"] = holdInfo.FreezeQty;
                    }

                    dataTable.Rows.Add(curDataRow);
                }
                return resultDataSet;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(
                    "获取F6合同汇总dataset出错，错误原因：" + ex.Message);
                // Callers receive null after a failure, so they must handle a null DataSet.
                return null;
            }
        }

        /// <summary>
        /// 合同合计
        /// </summary>
        /// <param name="data"></param>
        private void DataTableAddHold(DataTable data)
        {
            // Any existing total row is removed first so the total is never summed into itself.
            // The common case is a total in the last row; otherwise the rows are scanned for one.
            if (data.Rows.Count > 1
                && data.Rows[data.Rows.Count - 1]["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
            {
                data.Rows.RemoveAt(data.Rows.Count - 1);
            }
            else
            {
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    if (data.Rows[i]["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
                    {
                        data.Rows.RemoveAt(i);
                    }
                }
            }

            // A total row is added only when two or more holding rows remain, so a single holding
            // gets no total.
            if (data.Rows.Count > 1)
            {
                long sumQty = 0;
                double sumMargin = 0;
                long sumFreeze = 0;

                // AutoID is created on demand and set only on the total row, to 100000. Holding
                // rows keep DBNull there, and a DataView sorts DBNull before any value. Sorting by
                // AutoID ASC therefore keeps the total row last, as dgvHold_ColumnHeaderMouseClick
                // relies on.
                if (!data.Columns.Contains("AutoID"))
                {
                    data.Columns.Add(new DataColumn("AutoID", typeof(Int32)));
                }


                for (int i = 0; i < data.Rows.Count; i++)
                {
                    // These casts require CurHoldQuantity and FreezeQty to be Int64 columns and
                    // OccupyMargin to be a Double column, with no DBNull values; otherwise they
                    // throw InvalidCastException. For example, quantities 3, 5 and 2 with margins
                    // 100.0, 250.5 and 40.0 give sumQty 10 and sumMargin 390.5.
                    sumQty += (long)data.Rows[i]["CurHoldQuantity"];
                    sumMargin += (double)data.Rows[i]["OccupyMargin"];
                    sumFreeze += (long)data.Rows[i]["FreezeQty"];

                }
                string totalNumRes = ReaderResourceObject.TOTALNUM;
                DataRow dataRow = data.NewRow();
                dataRow["CommodityName"] = ReaderResourceObject.TOTAL;
                // Rows.Count is read before the total row is added, so for the three rows above
                // the TOTALNUM format receives 3.
                dataRow["BuySellText"] = string.Format(totalNumRes, data.Rows.Count);
                dataRow["CurHoldQuantity"] = sumQty;
                dataRow["OccupyMargin"] = sumMargin;
                dataRow["FreezeQty"] = sumFreeze;
                dataRow["AutoID"] = 100000;
                data.Rows.Add(dataRow);
            }

        }
        /// <summary>
        /// 持仓 DataView 合计
        /// </summary>
        /// <param name="dataView"></param>
        private void DataViewAddHold(DataView dataView)
        {
            // Mirrors DataTableAddHold, but works through a DataView so a grid bound to the view
            // sees the changes. AllowDelete and AllowNew are switched on first because a DataView
            // rejects deletes and additions while they are false.
            if (dataView.Count > 1
                && dataView[dataView.Count - 1].Row["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int i = 0; i < dataView.Count; i++)
                {
                    if (dataView[i].Row["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(i);
                    }
                }
            }

            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                long sumQty = 0;
                double sumMargin = 0;
                long sumFreeze = 0;

                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(Int32)));
                }

                for (int i = 0; i < dataView.Count; i++)
                {
                    // Only rows visible through the view are summed, so a RowFilter on the view
                    // limits what goes into the total.
                    sumQty += (long)dataView[i].Row["CurHoldQuantity"];
                    sumMargin += (double)dataView[i].Row["OccupyMargin"];
                    sumFreeze += (long)dataView[i].Row["FreezeQty"];

                }
                string totalNumRes = ReaderResourceObject.TOTALNUM;
                // AddNew puts a pending row into the view, which raises Count by one. Subtracting
                // one passes the number of holding rows to TOTALNUM: three holdings give Count 4,
                // and the text receives 3.
                DataRowView rowView = dataView.AddNew();
                rowView["CommodityName"] = ReaderResourceObject.TOTAL;
                rowView["BuySellText"] = string.Format(totalNumRes, dataView.Count - 1);
                rowView["CurHoldQuantity"] = sumQty;
                rowView["OccupyMargin"] = sumMargin;
                rowView["FreezeQty"] = sumFreeze;
                rowView["AutoID"] = 100000;

                // MappingType.Hidden changes how AutoID is treated when the DataSet is written or
                // read as XML.
                dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
            }

        }
        #endregion

        #region DataGridView

        /// <summary>
        /// DataGridView排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHold_ColumnHeaderMouseClick(
            object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks are ignored until a data source is bound; the cast below assumes that
            // source is a DataView.
            if (dgvHold.DataSource == null)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            DataView dv = (DataView)dgvHold.DataSource;
            try
            {
                // AutoID is sorted first so the total row, the only row with an AutoID, stays at
                // the bottom whichever column is chosen. If the view's table has no AutoID column,
                // setting Sort throws, and the catch sorts by the clicked column alone.
                dv.Sort = " AutoID ASC, " + dgvHold.Columns[e.ColumnIndex].Name.ToString() + initSort;
            }
            catch (Exception)
            {
                dv.Sort = " " + dgvHold.Columns[e.ColumnIndex].Name.ToString() + initSort;
            }
            finally
            {
                // The direction flips after every click, whichever column was clicked. If initSort
                // is " ASC ", clicking TradeFee sorts it ascending, and the next click on any
                // column sorts descending. Any value other than " ASC " switches to ascending.
                if (initSort == " ASC ")
                {
                    initSort = " Desc ";
                }
                else
                {
                    initSort = " ASC ";
                }
            }
        }
        #endregion


        #region 账户信息
        /// <summary>
        /// 初始化合同信息
        /// </summary>
        private void InitFirmInfoColumnInfo()
        {
            pnlList.Clear();
            DataGridViewHandle.SetScrollHStyle(pnlFirmInfo);
            DataGridViewHandle.SetScrollVStyle(pnlFirmInfo);
            string[] colNames = null;
            // The field list comes from an INI file chosen by identity type, as a
            // semicolon-separated list. Type 0 reads section FirmInfo of ReactFirmInfo.ini and
            // type 1 reads section FirmInfoMember of ReactFirmInfoMember.ini.
            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 0)
            {
                //客户
                firmInfoIniFile = new IniFile(
                 string.Format("{0}{1}", EnvironmentUtil.GetFullPath("ReactModule/Config/ReactItems/"), "ReactFirmInfo.ini"));

                colNames = firmInfoIniFile.IniReadValue("FirmInfo", "FirmInfo").Split(new char[] { ';' });
            }
            else if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
            {
                //会员

                firmInfoIniFile = new IniFile(
                 string.Format("{0}{1}", EnvironmentUtil.GetFullPath("ReactModule/Config/ReactItems/"), "ReactFirmInfoMember.ini"));

                colNames = firmInfoIniFile.IniReadValue("FirmInfoMember", "FirmInfoMember").Split(new char[] { ';' });
            }

            foreach (string colName in colNames)
            {
                // These three fields get no tile; FillFirmInfo writes FirmID and AccountStatus to
                // their own dedicated labels instead.
                if (colName == "FirmID" ||
                    colName == "AccountStatus" ||
                    colName == "FirmName")
                {
                    continue;
                }
                firmInfoItemList.Add(colName);
                firmInfoTextList.Add(ReaderResourceObject.GetResourceString(colName));
                MyPanel pnl = new MyPanel();
                pnl.Size = new Size(this.ControlsRectangle["FirmInfo"]["FirmControlMargin"].Width,
                     this.ControlsRectangle["FirmInfo"]["FirmControlMargin"].Height);
                // Each tile adds two labels in a fixed order: first the caption named after the
                // field, at an even index, then the value label named field+"Text" at the next odd
                // index, starting as 0.00. AddFirmControl and FillFirmInfo address them as i*2 and
                // i*2+1 and use the caption's Name as the lookup key, so this pairing must not
                // change.
                columnLabelList.Add(AddFirmLabel(pnl, colName, ReaderResourceObject.GetResourceString(colName)));
                columnLabelList.Add(AddFirmLabel(pnl, colName + "Text", "0.00"));
                pnlList.Add(pnl);

                pnlFirmInfo.Controls.Add(pnl);

            }

            // SetFirmControl sizes the container from ControlsRectangle before AddFirmControl lays
            // the tiles out inside it.
            SetFirmControl(pnlFirmInfo);
            AddFirmControl();

        }
        /// <summary>
        /// 设置Control的属性
        /// </summary>
        /// <param name="control"></param>
        private void SetFirmControl(Control control)
        {
            // Location and size come from ControlsRectangle["FirmInfo"], keyed by the control's
            // Name; a control without an entry keeps its current bounds.
            if (ControlsRectangle.ContainsKey("FirmInfo")
                               && ControlsRectangle["FirmInfo"].ContainsKey(control.Name))
            {
                control.Location = new Point(ControlsRectangle["FirmInfo"][control.Name].X,
                    ControlsRectangle["FirmInfo"][control.Name].Y);

                control.Size = new Size(ControlsRectangle["FirmInfo"][control.Name].Width,
                    ControlsRectangle["FirmInfo"][control.Name].Height);
            }
        }

        private void pnlFirmInfo_Resize(object sender, EventArgs e)
        {

        }

        private void pnlFirmInfo_SizeChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 添加Control到MainForm
        /// </summary>
        private void AddFirmControl()
        {
            // Nothing is laid out until InitFirmInfoColumnInfo has created labels.
            if (columnLabelList == null || columnLabelList.Count <= 0)
            {
                return;
            }
            int curX = 0;
            // Tiles flow left to right and wrap onto new rows. FirmControlMargin supplies the tile
            // width and height, and its X and Y serve as the horizontal and vertical gaps. Its Y
            // is also the top offset of the first row.
            int curY = ControlsRectangle["FirmInfo"]["FirmControlMargin"].Y;
            int curWidth = ControlsRectangle["FirmInfo"]["FirmControlMargin"].Width;
            int curHeight = ControlsRectangle["FirmInfo"]["FirmControlMargin"].Height;
            // Scroll offsets are subtracted because child locations in a scrolled panel are
            // relative to the visible area. Without this, laying out again after scrolling would
            // shift the tiles.
            int nHValue = pnlFirmInfo.HorizontalScroll.Value;
            int nVValue = pnlFirmInfo.VerticalScroll.Value;

            for (int i = 0; i < pnlList.Count; i++)
            {
                // A tile wraps when it would reach the panel width. With tile width 150, gap 10
                // and panel width 480, tiles go at x 0, 160 and 320. For the fourth tile curX is
                // 480, and 480+150 >= 480, so it starts a new row at x 0.
                if ((curX + curWidth) >= (ControlsRectangle["FirmInfo"]["pnlFirmInfo"].Width))
                {
                    curX = 0;
                    curY += curHeight + ControlsRectangle["FirmInfo"]["FirmControlMargin"].Y;
                }
                pnlList[i].Location = new Point(curX - nHValue, curY - nVValue);
                // The labels are recentred on every layout pass, since their text and therefore
                // their measured size may have changed.
                SetFirmLabelPosition(pnlList[i], columnLabelList[i * 2], columnLabelList[(2 * i) + 1]);
                curX += curWidth + ControlsRectangle["FirmInfo"]["FirmControlMargin"].X;
            }
        }
        /// <summary>
        /// 设置collbale列的位置
        /// </summary>
        /// <param name="pnl"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void SetFirmLabelPosition(Panel pnl, Label key, Label value)
        {
            // Measures both texts in the labels' font, centres each label horizontally, and stacks
            // them around the panel's vertical middle with a gap equal to FirmControlMargin.X,
            // held in curHeight. Example: for a 150x80 panel, texts 20 high and a gap of 10, the
            // key's top is 40 - (20+10+20)/2 = 15 and the value's top is 40 + 5 = 45, leaving 10
            // pixels between them.
            Graphics g = this.CreateGraphics();
            SizeF keySize = g.MeasureString(key.Text, Library.ReactFont.SixTeenFont);
            SizeF valueSize = g.MeasureString(value.Text, Library.ReactFont.SixTeenFont);
            int curHeight = ControlsRectangle["FirmInfo"]["FirmControlMargin"].X;
            key.Location = new Point((int)(pnl.Width - keySize.Width) / 2, (int)(pnl.Height / 2 - ((keySize.Height + curHeight + valueSize.Height) / 2)));
            value.Location = new Point((int)((pnl.Width - valueSize.Width) / 2), (pnl.Height / 2) + curHeight / 2);
        }

        /// <summary>
        /// 添加Lable
        /// </summary>
        /// <param name="pnl"></param>
        /// <param name="name"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        private Label AddFirmLabel(MyPanel pnl, string name, string text)
        {

            // The panel is restyled on every call, and the label copies the panel's back colour so
            // it blends in. The label is added to the panel and returned so the caller can record
            // it in columnLabelList.
            pnl.BorderColor = SysColors.TextBoxBorderColor;
            pnl.BackColor = SysColors.PanelBackColor;
            Label label = new Label();
            label.Font = Library.ReactFont.SixTeenFont;
            label.AutoSize = true;
            label.Name = name;
            label.Text = text;
            label.BackColor = pnl.BackColor;
            label.ForeColor = SysColors.ForeColor;
            pnl.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// 查询合同明细
        /// </summary>
        private void QueryFirmFunds()
        {
            // Starts an asynchronous funds query with QueryFirmFundsCallBack as its completion
            // callback. The service is created on first use and reused afterwards. Only exceptions
            // thrown while starting the query are caught here.
            WaitCallback waitCallBack = new WaitCallback(QueryFirmFundsCallBack);
            if (firmFundsQueryService == null)
            {
                firmFundsQueryService = new FirmFundsQueryService();
            }
            try
            {
                firmFundsQueryService.QueryFirmFundsInfoByAsync(waitCallBack);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(
                    "查询合同明细出错，错误原因：" + ex.Message);
            }
        }

        private void QueryFirmFundsCallBack(object o)
        {

        }

        /// <summary>
        /// 查询账户信息
        /// </summary>
        private void QueryFirmInfo()
        {
            // The flag guards only the dispatch call, not the whole round trip: the finally clears
            // it as soon as QueryFirmInfoByAsync returns, before the result arrives.
            if (firmInfoF7Flag)
            {
                return;
            }
            firmInfoF7Flag = true;
            // The result is delivered to FillFirmInfoCallback, which moves the work onto the
            // synchronization context's thread.
            WaitCallback waitCallBack = new WaitCallback(FillFirmInfoCallback);

            if (firmInfoQueryService == null)
            {
                firmInfoQueryService = new FirmInfoQueryService();
            }

            try
            {
                firmInfoQueryService.QueryFirmInfoByAsync(waitCallBack);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(
                    "查询账户信息出错，错误原因：" + ex.Message);
            }
            finally
            {
                firmInfoF7Flag = false;
            }
        }

        /// <summary>
        /// 查询账户信息
        /// </summary>
        /// <param name="o"></param>
        private void FillFirmInfoCallback(object o)
        {
            SendOrPostCallback send = new SendOrPostCallback(FillFirmInfo);

            // Send runs FillFirmInfo synchronously on synchronizationContest's thread and blocks
            // the calling thread until it finishes.
            synchronizationContest.Send(send, o);
        }

        /// <summary>
        /// 填充账户信息
        /// </summary>
        /// <param name="o"></param>
        public void FillFirmInfo(object o)
        {
            // Null results are ignored. A result of any other type makes the cast throw, and the
            // catch logs it.
            if (o == null)
            {
                return;
            }
            try
            {
                FirmInfoList = (FirmInfoQueryResultVO)o;

                if (FirmInfoList == null)
                {
                    return;
                }

                // The result is stored in FirmInfoList and registered with
                // FirmInfoCollectionHandle before any label is written.
                FirmInfoCollectionHandle.FirmInfoCollectionAdd(FirmInfoList);
                labFirmIDFlagValue.Text = GetFirmFundInfo("FirmID", FirmInfoList);
                labFirmStatusFlagValue.Text = GetFirmFundInfo("AccountStatus", FirmInfoList);

                // Only a status text equal to the literal "正常" changes the status colour; any
                // other status keeps the label's current colour.
                if (GetFirmFundInfo("AccountStatus", FirmInfoList) == "正常")
                {
                    labFirmStatusFlagValue.ForeColor = SysColors.SpecialDownColor;
                }
                // Steps over the label pairs: the caption at i supplies the field name, and the
                // value label at i+1 receives the text returned by GetFirmFundInfo.
                for (int i = 0; i < columnLabelList.Count; i += 2)
                {
                    columnLabelList[i + 1].Text = GetFirmFundInfo(columnLabelList[i].Name, FirmInfoList);
                }
                for (int i = 0; i < pnlList.Count; i++)
                {
                    SetFirmLabelPosition(pnlList[i], columnLabelList[i * 2], columnLabelList[(2 * i) + 1]);
                }

                // Outside ClearSql and SettSql status, the floating profit last stored in
                // floatingPT is read under lockFloatingPrice and passed to UpDataFirmInfo.
                if (ReactMemoryData.GetInstance().CurSystemStatus != ESystemStatus.ClearSql
                        && ReactMemoryData.GetInstance().CurSystemStatus != ESystemStatus.SettSql)
                {
                    double floatingPL = 0;
                    lock (lockFloatingPrice)
                    {
                        floatingPL = floatingPT;
                    }
                    UpDataFirmInfo(floatingPL);
                }
                // All tiles are laid out again after the new values are in place.
                AddFirmControl();

            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(
                    "填充F7账户信息datagridview出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 获取账户信息的DataSet
        /// </summary>
        /// <param name="firmInfo"></param>
        /// <returns></returns>
        private DataSet GetFirmInfoDataSet(FirmInfoQueryResultVO firmInfo)
        {
            // A null result gives a null DataSet, and so does any exception while building the
            // table.
            if (firmInfo == null)
            {
                return null;
            }

            DataSet resultDataSet = new DataSet();
            try
            {
                DataTable firmInfoTable = new DataTable("FirmInfoTable");
                firmInfoTable.Columns.Add(new DataColumn("ProjectL"));
                firmInfoTable.Columns.Add(new DataColumn("ProjectValL"));

                firmInfoTable.Columns.Add(new DataColumn("ProjectR"));
                firmInfoTable.Columns.Add(new DataColumn("ProjectValR"));

                resultDataSet.Tables.Add(firmInfoTable);
                // Fields are paired two per row, left and right. With five fields the rows hold
                // (0,1), (2,3) and (4, nothing), and the last row's right side stays DBNull. With
                // no fields the table is empty.
                for (int i = 0; i < firmInfoItemList.Count; i += 2)
                {
                    DataRow dataRow1 = firmInfoTable.NewRow();
                    dataRow1["ProjectL"] = ReaderResourceObject.GetResourceString(firmInfoItemList[i]);
                    dataRow1["ProjectValL"] = GetFirmFundInfo(firmInfoItemList[i], firmInfo);
                    if ((i + 1) >= firmInfoItemList.Count)
                    {
                        firmInfoTable.Rows.Add(dataRow1);
                        break;
                    }
                    dataRow1["ProjectR"] = ReaderResourceObject.GetResourceString(firmInfoItemList[i + 1]);
                    dataRow1["ProjectValR"] = GetFirmFundInfo(firmInfoItemList[i + 1], firmInfo);
                    firmInfoTable.Rows.Add(dataRow1);
                }


                return resultDataSet;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(
                    "获取F7账户信息dataset出错，错误原因：" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 根据用户类型不同调用不同方法
        /// </summary>
        /// <param name="key"></param>
        /// <param name="firmInfo"></param>
        /// <returns></returns>
        private string GetFirmFundInfo(string key, FirmInfoQueryResultVO firmInfo)
        {
            // Identity 0 uses the client lookup and identity 1 the member lookup; any other
            // identity returns null.
            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 0)
            {
                return GetClientFirmFund(key, firmInfo);
            }
            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
            {
                return GetMemberFirmFund(key, firmInfo);
            }
            return null;
        }
        #endregion
    }
}
