/*
 * Builds and maintains the position-detail grids: the F2 totals of margin and floating P/L that
 * feed the firm-info displays, and the F5 grid with its columns, context menu, data loading,
 * colouring and a totals row. F5 data flows from QueryHoldDetailF5, which starts an asynchronous
 * query on holdDetailQueryServiceF5. The result comes back through FillHoldDetailCallbackF5, which
 * marshals it to FillHoldDetailF5. FillHoldDetailF5 rebuilds holdDetailDataSetF5, appends the
 * totals row and binds a new DataView. Reads and writes of that dataset, and the cell formatting,
 * lock lockHoldDetailTableF5. InitHoldDetailColumnInfoF5 must run before the menu is built,
 * because the menu and its handlers read dictHoldDetailColumnInfoF5.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using UtilCommon;
using System.Collections.Generic;
using ReactProtocol.Zenvovel.VO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactTradeView.Library;
using ReactTradeView.VO;
using System.Drawing;
using ReactService;
using UtilFile.INI;
using ReactService.Service;
using SYSCommon;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using SYSCommon.Enum;
using SYSCommon.Library;

namespace ReactTradeView
{
    partial class MainForm
    {
        //F2浮动盈亏，保证金
        private void UpdateSpecialHoldDetailInfoF2(object o)
        {
            // Recomputes the fields realMargin and floatingPT from the first table of
            // holdDetailDataSetF2, then pushes floatingPT to both firm-info displays; any
            // exception is only logged, so values set before the failure stay.
            try
            {
                // With no dataset, both displays are given zero and return early, so realMargin
                // and floatingPT keep whatever they held before.
                if (holdDetailDataSetF2 == null)
                {
                    UpDataFirmInfo(0.0);
                    UpLableFirmInfo(0.0);
                    return;
                }

                //更新合计数据
                if (holdDetailDataSetF2.Tables[0].Rows.Count > 0)
                {
                    // The table is read under lockHoldDetailTable, so these sums are serialized
                    // with any other code that locks the same object.
                    lock (lockHoldDetailTable)
                    {
                        int rowCount = holdDetailDataSetF2.Tables[0].Rows.Count;
                        // A single row cannot be a totals row, so its margin and floating P/L are
                        // summed directly. When the last row is the totals row, its margin already
                        // holds the sum and the floating P/L is summed over the other rows.
                        // Otherwise the columns are summed.
                        if (holdDetailDataSetF2.Tables[0].Rows.Count == 1)
                        {
                            // Compute with an empty filter sums the whole column; the result goes
                            // through its string form to a double.
                            realMargin = ConvertType.StrToDouble(holdDetailDataSetF2.Tables[0].Compute("Sum(OccupyMargin)", "").ToString());
                            floatingPT = ConvertType.StrToDouble(holdDetailDataSetF2.Tables[0].Compute("Sum(FloatingPL)", "").ToString());
                        }
                        else if (holdDetailDataSetF2.Tables[0].Rows[rowCount - 1]["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
                        {
                            // The totals row already carries the summed margin, so it is read
                            // directly rather than recomputed.
                            realMargin = ConvertType.StrToDouble(holdDetailDataSetF2.Tables[0].Rows[rowCount - 1]["OccupyMargin"].ToString());
                            // The filter leaves out the totals row, so its value is not counted
                            // twice; for example, position rows of 30 and -10 give 20, where an
                            // unfiltered sum would give 40 if the totals row held 20.
                            floatingPT = ConvertType.StrToDouble(holdDetailDataSetF2.Tables[0].Compute("Sum(FloatingPL)", "CommodityName <> '" + ReaderResourceObject.TOTAL + "'").ToString());
                        }
                        else
                        {
                            realMargin = ConvertType.StrToDouble(holdDetailDataSetF2.Tables[0].Compute("Sum(OccupyMargin)", "").ToString());
                            floatingPT = ConvertType.StrToDouble(holdDetailDataSetF2.Tables[0].Compute("Sum(FloatingPL)", "").ToString());
                        }
                    }
                }
                else
                {
                    // An empty table zeroes both values, so the displays fall back to zero rather
                    // than keeping old totals.
                    floatingPT = 0.0;
                    realMargin = 0.0;
                }

                // Only floatingPT is passed on; realMargin is just stored in its field here.
                UpDataFirmInfo(floatingPT);
                UpLableFirmInfo(floatingPT);
            }
            catch (System.Exception error)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("更新合同明细数据出错，错误原因：" + error.Message + error.StackTrace);
            }
        }

        #region 合同明细F2

        /// <summary>
        /// 合同明细排序
        /// </summary>
        private void dgvHoldDetailF2_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorting needs the grid bound to a DataView, since the cast below assumes that type.
            if (dgvHoldDetailF2.DataSource == null)
            {
                return;
            }

            // A negative column index means the click was outside a real column, so it is ignored.
            if (e.ColumnIndex < 0)
            {
                return;
            }

            DataView dataView = (DataView)dgvHoldDetailF2.DataSource;
            try
            {
                // The clicked column is sorted in the direction held in initSort, after AutoID
                // ascending. For example, clicking OccupyMargin with initSort " ASC " gives "
                // AutoID ASC, OccupyMargin ASC ". If the view has no AutoID column, setting Sort
                // throws and the catch sorts by the clicked column alone.
                dataView.Sort = " AutoID ASC, " + dgvHoldDetailF2.Columns[e.ColumnIndex].Name.ToString() + initSort;
            }
            catch (System.Exception)
            {
                dataView.Sort = " " + dgvHoldDetailF2.Columns[e.ColumnIndex].Name.ToString() + initSort;
            }
            finally
            {
                // Runs whether or not the sort succeeded, so every click flips the direction for
                // the next click; any value other than exactly " ASC " becomes " ASC ".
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

        #region 合同明细F5界面

        /// <summary>
        /// 初始化合同明细F5信息
        /// </summary>
        public void InitHoldDetailColumnInfoF5()
        {
            // An IdentityType of 0 loads ReactHoldDetailItemF5.ini, and every other value loads
            // ReactHoldDetaiMemberlItemF5.ini. Both paths sit under the application's base
            // directory.
            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 0)
            {
                //会员
                holdDetailIniFileF5 = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "ReactModule/Config/ReactItems/", "ReactHoldDetailItemF5.ini"));
            }
            else
            {
                //代理
                holdDetailIniFileF5 = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "ReactModule/Config/ReactItems/", "ReactHoldDetaiMemberlItemF5.ini"));
            }

            // The section name ReactHoldDetailF5 is the same one the save-layout handler writes
            // back to, so a saved layout is read here on the next start.
            Dictionary<string, string> sessionInfo = holdDetailIniFileF5.GetAllKeyValue("ReactHoldDetailF5");

            // The column dictionary is kept in a field because the menu builder, the show/hide
            // handler and the layout save all reuse it.
            dictHoldDetailColumnInfoF5 = DataGridViewHandle.GetDataGridViewColumnInfo(sessionInfo);
            //初始化合同明细DataGrid
            DataGridViewHandle.InitDataGridViewColumn(dgvHoldDetailF5, dictHoldDetailColumnInfoF5);
        }

        /// <summary>
        /// 初始化合同明细菜单F5
        /// </summary>
        private void InitHoldDetailContextMenuStripF5()
        {
            try
            {
                // The ShowItems entry holds one checkable sub-item per column that the user may
                // toggle.
                ToolStripMenuItem tsmiItems = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStripHoldDetailF5.Items.Add((ToolStripItem)tsmiItems);

                foreach (KeyValuePair<string, ColItemInfoVO> item in dictHoldDetailColumnInfoF5)
                {
                    // This lookup returns the same value as item.Value.
                    ColItemInfoVO info = dictHoldDetailColumnInfoF5[item.Key];
                    // Columns with DisplayType 2 get no menu entry at all. DisplayType 0 starts
                    // checked (shown), and any other value starts unchecked. Each sub-item's Name
                    // is the column key.
                    if (info.DisplayType != 2)
                    {
                        ToolStripMenuItem tsmiItems_Items = new ToolStripMenuItem(ReaderResourceObject.GetResourceString(item.Key), null, null, item.Key);
                        tsmiItems.DropDownItems.Add((ToolStripItem)tsmiItems_Items);
                        if (info.DisplayType == 0)
                        {
                            tsmiItems_Items.Checked = true;
                        }
                        else
                        {
                            tsmiItems_Items.Checked = false;
                        }
                        // All column items share one handler, which receives the clicked item as
                        // sender.
                        tsmiItems_Items.Click += HoldDetailStripMenuItemsF5_Click;
                    }
                }

                ToolStripMenuItem tsmiSavePlot = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                this.contextMenuStripHoldDetailF5.Items.Add((ToolStripItem)tsmiSavePlot);
                tsmiSavePlot.Click += SaveHoldDetailPlotF5_Click;

                ToolStripMenuItem ExportExcel = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                this.contextMenuStripHoldDetailF5.Items.Add((ToolStripItem)ExportExcel);
                // The XLS sub-item is the only export format added; its click exports the F5 grid.
                ToolStripMenuItem XLS = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                ExportExcel.DropDownItems.Add((ToolStripItem)XLS);
                XLS.Click += HoldDetailExportF5_Click;
            }
            catch (System.Exception ex)
            {
                // A failure is logged and the menu can be left partly built.
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("填充F5合同明细datagridview出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 合同明细菜单1F5
        /// </summary>
        private void HoldDetailStripMenuItemsF5_Click(object sender, EventArgs e)
        {
            // The clicked menu item is passed as sender together with the column dictionary, so
            // the helper can toggle that column.
            DataGridViewHandle.ShowDataGridViewItems(sender, dictHoldDetailColumnInfoF5, dgvHoldDetailF5);
        }

        /// <summary>
        /// 合同明细菜单2F5
        /// </summary>
        private void SaveHoldDetailPlotF5_Click(object sender, EventArgs e)
        {
            // The current column layout is written into the same INI file and section that
            // InitHoldDetailColumnInfoF5 read.
            DataGridViewHandle.SaveDataGridViewPlot(holdDetailIniFileF5, "ReactHoldDetailF5", dictHoldDetailColumnInfoF5, dgvHoldDetailF5);
        }

        /// <summary>
        /// 合同明细菜单3F5
        /// </summary>
        private void HoldDetailExportF5_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.DataGridViewToExcel(dgvHoldDetailF5);
        }

        /// <summary>
        /// 改变合同展示颜色F5
        /// </summary>
        private void dgvHoldDetailF5_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Formatting takes lockHoldDetailTableF5, so it waits while FillHoldDetailF5 rebuilds
            // the dataset or adds the totals row under the same lock.
            lock (lockHoldDetailTableF5)
            {
                try
                {
                    //float/holdingFloat/Totalfloat
                    if (e.ColumnIndex == dgvHoldDetailF5.Columns["FloatingPL"].Index
                         || e.ColumnIndex == dgvHoldDetailF5.Columns["HoldingFloat"].Index
                        || e.ColumnIndex == dgvHoldDetailF5.Columns["TotalFloat"].Index)
                    {
                        // A null cell value, or a grid missing one of the three columns, throws
                        // here; the exception is only logged and the cell keeps its default
                        // colour.
                        double Value = ConvertType.StrToDouble(e.Value.ToString());
                        // The sign picks the colour: 12.5 gives UpColor, 0 gives EqualsColor and
                        // -3 gives DownColor. The selection colour is set the same, so selected
                        // cells keep it.
                        if (Value > 0)
                        {
                            e.CellStyle.ForeColor = SysColors.UpColor;
                            e.CellStyle.SelectionForeColor = SysColors.UpColor;
                        }
                        else if (Value == 0)
                        {
                            e.CellStyle.ForeColor = SysColors.EqualsColor;
                            e.CellStyle.SelectionForeColor = SysColors.EqualsColor;
                        }
                        else
                        {
                            e.CellStyle.ForeColor = SysColors.DownColor;
                            e.CellStyle.SelectionForeColor = SysColors.DownColor;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("设置F5合同明细单元格颜色出错，错误原因：" + ex.Message);
                }
            }
        }

        #endregion

        void tsmRefreshF5_Click(object sender, EventArgs e)
        {
            // Refresh goes through the tab-selection path with the configured refresh time rather
            // than querying directly.
            TabSelect(Config.ButtonRefreshTime);
        }

        /// <summary>
        /// 查询F5合同明细
        /// </summary>
        private void QueryMuchHoldDetailF5()
        {
            try
            {
                // Runs the query synchronously on the calling thread. It relies on
                // holdDetailQueryServiceF5 already existing, since only QueryHoldDetailF5 creates
                // it; a null service throws and is only logged.
                List<HoldDetailCollectionVO> holdDetailList = holdDetailQueryServiceF5.GetHoldDetailViewInfo();
                FillHoldDetailF5(holdDetailList);
            }
            catch (Exception exp)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询合同明细出错：错误原因为：" + exp.Message);
            }
        }

        /// <summary>
        /// 查询F5合同明细
        /// </summary>
        private void QueryHoldDetailF5()
        {
            //设置回调函数
            WaitCallback callback = new WaitCallback(FillHoldDetailCallbackF5);
            // The service is created on first use and reused for every later query.
            if (holdDetailQueryServiceF5 == null)
            {
                holdDetailQueryServiceF5 = new HoldDetailQueryService();
            }
            try
            {
                // The query result is handed to FillHoldDetailCallbackF5 as its object argument.
                holdDetailQueryServiceF5.QueryHoldDetailByAsync(callback);
            }
            catch (Exception exp)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询合同明细出错：错误原因为：" + exp.Message);
            }
        }

        /// <summary>
        /// 填充F5合同明细回调
        /// </summary>
        private void FillHoldDetailCallbackF5(object o)
        {
            // Send runs FillHoldDetailF5 through synchronizationContest and blocks until it
            // returns, so the grid is updated from the context's thread rather than the caller's.
            SendOrPostCallback callback = new SendOrPostCallback(FillHoldDetailF5);
            synchronizationContest.Send(callback, o);
        }

        /// <summary>
        /// 填充F5合同明细DataGirdView
        /// </summary>
        public void FillHoldDetailF5(object o)
        {
            // A null result is ignored and the grid keeps its previous data.
            if (o == null)
            {
                return;
            }
            try
            {
                //声明接收数据的变量，转换数据
                List<HoldDetailCollectionVO> holdDetailList = (List<HoldDetailCollectionVO>)o;
                // An empty result clears the grid, as all positions are closed.
                if (holdDetailList.Count > 0)
                {
                    // The dataset is rebuilt from the list and the column dictionary under the
                    // lock, so cell formatting never sees it half replaced.
                    lock (lockHoldDetailTableF5)
                    {
                        holdDetailDataSetF5 = GetHoldDetailDataSet(holdDetailList, dictHoldDetailColumnInfoF5);
                    }
                    if (holdDetailDataSetF5 != null)
                    {
                        // Outside the Display and PriceTrade statuses, UpdateHoldDetailInfoF5 is
                        // called. In those two statuses it is skipped, and the totals row takes
                        // its FloatingPL from the summed rows instead.
                        if (ReactService.ReactMemoryData.GetInstance().CurSystemStatus != ESystemStatus.Display
                            && ReactService.ReactMemoryData.GetInstance().CurSystemStatus != ESystemStatus.PriceTrade)
                        {
                            UpdateHoldDetailInfoF5(null);
                        }
                        //在dataTable中添加合计行
                        lock (lockHoldDetailTableF5)
                        {
                            // The totals row is added after any update, so its sums cover the
                            // final row values.
                            DataTableAddHoldDetailSumF5(holdDetailDataSetF5.Tables["HoldDetailTable"]);
                        }
                        // A new view is bound on every fill. The totals row never sets HoldID, so
                        // with a descending sort its null value places it after the positions; the
                        // right-click handler expects it there.
                        DataView dataView = new DataView(holdDetailDataSetF5.Tables["HoldDetailTable"]);
                        dgvHoldDetailF5.DataSource = dataView;
                        dataView.Sort = "HoldID desc ";
                    }
                }
                else if (holdDetailDataSetF5 != null)
                {
                    // An empty list clears rows in the existing table under the lock. The grid
                    // stays bound to that table and shows nothing; if no dataset was ever built,
                    // nothing happens.
                    lock (lockHoldDetailTableF5)
                    {
                        holdDetailDataSetF5.Tables["HoldDetailTable"].Rows.Clear();
                    }
                }
            }
            catch (System.Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("填充F5合同明细datagridview出错，错误原因：" + ex.Message);
            }
        }

        #region 合同明细F5菜单

        /// <summary>
        /// 双击datagridview
        /// </summary>
        private void dgvHoldDetailF5_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-click behaviour is shared with the F2 grid by calling its handler with the
            // same arguments.
            dgvHoldDetailF2_CellMouseDoubleClick(sender, e);
        }

        /// <summary>
        /// 防止访问冲突
        /// </summary>
        private void dgvHoldDetailF5_MouseDown(object sender, MouseEventArgs e)
        {
            //保证在右键时不会发生访问冲突
            tsmZJCloseWarehouseF5.Enabled = false;
            // Any click that does not reach the row-enabling branch below leaves all five row
            // actions disabled.
            tsmSJCloseWarehouseF5.Enabled = false;
            tsmWithdrawLossPriceF5.Enabled = false;
            tsmWithdrawProfitPriceF5.Enabled = false;
            tsmDeliveryApplyF5.Enabled = false;
        }

        /// <summary>
        /// 打开右键菜单
        /// </summary>
        private void dgvHoldDetailF5_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a right click on a data row opens the menu; header clicks have a row index of
            // -1.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                dgvHoldDetailF5.ClearSelection();
                dgvHoldDetailF5.Rows[e.RowIndex].Selected = true;
                // The right-clicked row is selected alone and its index kept in
                // holdDetailRowIndex.
                holdDetailRowIndex = e.RowIndex;
                // When there is more than one row, the last row is the totals row, and no action
                // can apply to it. For example, 3 positions plus totals make 4 rows, and index 3
                // disables all. A single row is always a position, since totals are only added for
                // two or more.
                if (dgvHoldDetailF5.Rows.Count != 1 && holdDetailRowIndex == dgvHoldDetailF5.Rows.Count - 1)
                {
                    tsmZJCloseWarehouseF5.Enabled = false;
                    tsmSJCloseWarehouseF5.Enabled = false;
                    tsmWithdrawLossPriceF5.Enabled = false;
                    tsmWithdrawProfitPriceF5.Enabled = false;
                    tsmDeliveryApplyF5.Enabled = false;
                }
                else
                {
                    tsmZJCloseWarehouseF5.Enabled = true;
                    tsmSJCloseWarehouseF5.Enabled = true;
                    tsmWithdrawLossPriceF5.Enabled = true;
                    tsmWithdrawProfitPriceF5.Enabled = true;
                    tsmDeliveryApplyF5.Enabled = true;

                    string strLossPrice = dgvHoldDetailF5.Rows[e.RowIndex].Cells["StopLossPrice"].Value.ToString().Trim();
                    string strProfitPrice = dgvHoldDetailF5.Rows[e.RowIndex].Cells["StopProfitPrice"].Value.ToString().Trim();

                    // Withdrawing a stop price is offered only when that price is non-empty and
                    // non-zero; "" and "0" both disable it.
                    tsmWithdrawLossPriceF5.Enabled = strLossPrice.Length > 0 && ConvertType.StrToDouble(strLossPrice) != 0;
                    tsmWithdrawProfitPriceF5.Enabled = strProfitPrice.Length > 0 && ConvertType.StrToDouble(strProfitPrice) != 0;
                }
                // The cursor's screen position is converted to grid coordinates so the menu opens
                // where the user clicked.
                Point p = dgvHoldDetailF5.PointToClient(Control.MousePosition);
                contextMenuStripHoldDetailF5.Show(dgvHoldDetailF5, p);
            }
        }

        /// <summary>
        /// These five handlers call shared implementations with no arguments, so each one acts on
        /// the grid's current selection and state rather than on anything passed in.
        /// </summary>
        private void tsmSJCloseWarehouseF5_Click(object sender, EventArgs e)
        {
            SJCloseWarehouse();
        }

        private void tsmZJCloseWarehouseF5_Click(object sender, EventArgs e)
        {
            ZJCloseWarehouse();
        }

        private void tsmWithdrawLossPriceF5_Click(object sender, EventArgs e)
        {
            WithdrawLossPrice();
        }

        private void tsmWithdrawProfitPriceF5_Click(object sender, EventArgs e)
        {
            WithdrawProfitPrice();
        }

        private void tsmDeliveryApplyF5_Click(object sender, EventArgs e)
        {
            DeliveryApply();
        }

        #endregion

        #region 合计hook函数

        /// <summary>
        /// 填充合同明细合计值F5
        /// </summary>
        private void DataTableAddHoldDetailSumF5(DataTable data)
        {
            // Any existing totals row is removed first, so it is not summed into the new totals.
            // The last row is checked directly, and otherwise every row is scanned.
            if (data.Rows.Count > 1 && data.Rows[data.Rows.Count - 1]["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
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
            // Totals are only added for two or more positions; a single position row stands alone.
            if (data.Rows.Count > 1)
            {
                Int64 priceSum = 0;
                Int64 quantitySum = 0;
                double marginSum = 0.0;
                double luxuryMoneySum = 0.0;
                double holdingFloatSum = 0.0;
                double totalFloatSum = 0.0;

                // AutoID is set only on the totals row, to 100000. A sort led by AutoID ASC
                // therefore keeps the totals row after the position rows, whose AutoID is null.
                if (!data.Columns.Contains("AutoID"))
                {
                    data.Columns.Add(new DataColumn("AutoID", typeof(int)));
                }
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    // The unboxing casts need the columns to hold exactly Int64 and double. Any
                    // other stored type throws InvalidCastException out of this method, which
                    // FillHoldDetailF5 catches and logs.
                    priceSum = priceSum + (Int64)data.Rows[i]["OpenQuantity"];
                    quantitySum = quantitySum + (Int64)data.Rows[i]["CurHoldQuantity"];
                    marginSum = marginSum + (double)data.Rows[i]["OccupyMargin"];
                    luxuryMoneySum = luxuryMoneySum + (double)data.Rows[i]["FloatingPL"];
                    holdingFloatSum = holdingFloatSum + (double)data.Rows[i]["HoldingFloat"];
                    totalFloatSum = totalFloatSum + (double)data.Rows[i]["TotalFloat"];
                }
                string total = ReaderResourceObject.TOTALNUM;
                DataRow newRow = data.NewRow();
                newRow["CommodityName"] = ReaderResourceObject.TOTAL;
                // TOTALNUM is a format string given the number of position rows. The totals row is
                // not added yet, so 3 positions give 3.
                newRow["BuySellText"] = string.Format(total, (data.Rows.Count));
                newRow["OpenQuantity"] = priceSum;
                newRow["CurHoldQuantity"] = quantitySum;
                newRow["OccupyMargin"] = marginSum;
                // The FloatingPL total is written only in the PriceTrade and Display statuses, the
                // same two in which FillHoldDetailF5 skips UpdateHoldDetailInfoF5. In other
                // statuses the cell stays empty.
                if (ReactService.ReactMemoryData.GetInstance().CurSystemStatus == ESystemStatus.PriceTrade
                     || ReactService.ReactMemoryData.GetInstance().CurSystemStatus == ESystemStatus.Display)
                {
                    newRow["FloatingPL"] = luxuryMoneySum;
                }
                // 100000 is the AutoID marker that distinguishes the totals row in AutoID-led
                // sorts.
                newRow["AutoID"] = 100000;
                data.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// 填充合同明细合计值F5
        /// </summary>
        private void DataViewAddHoldDetailSumF5(DataView dataView)
        {
            try
            {
                // This works on the rows in view order rather than on the table's stored order,
                // and deletes through the view.
                if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
                {
                    // Deletion is allowed explicitly, since the view may have been created with
                    // AllowDelete off.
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
                    // AddNew below requires AllowNew to be true.
                    dataView.AllowNew = true;
                    Int64 priceSum = 0;
                    Int64 quantitySum = 0;
                    double marginSum = 0.0;
                    double luxuryMoneySum = 0.0;
                    double holdingFloatSum = 0.0;
                    double totalFloatSum = 0.0;
                    if (!dataView.Table.Columns.Contains("AutoID"))
                    {
                        dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                    }
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        priceSum = priceSum + (Int64)dataView[i].Row["OpenQuantity"];
                        quantitySum = quantitySum + (Int64)dataView[i].Row["CurHoldQuantity"];
                        marginSum = marginSum + (double)dataView[i].Row["OccupyMargin"];
                        luxuryMoneySum = luxuryMoneySum + (double)dataView[i].Row["FloatingPL"];
                        holdingFloatSum = holdingFloatSum + (double)dataView[i].Row["HoldingFloat"];
                        totalFloatSum = totalFloatSum + (double)dataView[i].Row["TotalFloat"];
                    }
                    string total = ReaderResourceObject.TOTALNUM;
                    // After AddNew, the view's Count includes the new row, which is why Count - 1
                    // gives the number of positions; 3 positions make Count 4, and the label gets
                    // 3.
                    DataRowView newRow = dataView.AddNew();
                    newRow["CommodityName"] = ReaderResourceObject.TOTAL;
                    newRow["BuySellText"] = string.Format(total, (dataView.Count - 1));
                    newRow["OpenQuantity"] = priceSum;
                    newRow["CurHoldQuantity"] = quantitySum;
                    newRow["OccupyMargin"] = marginSum;
                    // Unlike the table version, this writes all six sums, including FloatingPL in
                    // every status.
                    newRow["FloatingPL"] = luxuryMoneySum;
                    newRow["HoldingFloat"] = holdingFloatSum;
                    newRow["TotalFloat"] = totalFloatSum;
                    newRow["AutoID"] = 100000;

                    // MappingType.Hidden marks AutoID as a hidden column when the table is written
                    // as XML.
                    dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged and swallowed. The view can be left with its old totals row
                // removed and no new one added.
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("添加F5合同明细合计行出错" + ex.Message);
            }
        }
        #endregion
    }
}
