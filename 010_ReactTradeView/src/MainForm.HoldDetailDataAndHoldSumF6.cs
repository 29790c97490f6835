/*
 * Turns position records into data tables for the F5 hold detail grid and the F6 hold summary
 * grid, and handles those grids' menus, sorting and market close. Query results come in on worker
 * threads; each ...Callback method passes them through synchronizationContest.Send, so the update
 * itself runs in that context before the callback returns. Depending on the system status,
 * floating profit is either taken from the server record or computed by DataColumn expressions
 * from a close price that is rewritten in place on each quote update. The F6 grid column layout is
 * read from an INI file and must be loaded before its context menu is built.
 */
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using ReactProtocol.Zenvovel.VO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService;
using ReactService.Enum;
using ReactService.Handle;
using ReactService.Service;
using SYSCommon;
using SYSCommon.Enum;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using UtilCommon;
using UtilFile.INI;

namespace ReactTradeView
{
    /// <summary>
    /// 主窗口类
    /// </summary>
    public partial class MainForm : Form
    {
        #region F5合同明细
        /// <summary>
        /// 获取合同明细的DataSet
        /// </summary>
        /// <returns></returns>
        private DataSet GetHoldDetailDataSet(List<HoldDetailCollectionVO> holdDetailInfoList, Dictionary<string, VO.ColItemInfoVO> dictHoldDetailColumnInfo)
        {
            // The table is built from scratch on every call and only handed to the caller when
            // nothing throws; any failure is logged and the caller gets null, not a partial
            // DataSet.
            DataSet ds = new DataSet();
            DataTable dt = new DataTable("HoldDetailTable");

            try
            {
                // The visible columns, their order and their types all come from the configured
                // column dictionary, so any field written below is skipped silently when its
                // column is not configured.
                foreach (KeyValuePair<string, VO.ColItemInfoVO> item in dictHoldDetailColumnInfo)
                {
                    Type columnType = Library.DataGridViewHandle.GetColumnType(item.Value.DataType);
                    DataColumn dc = new DataColumn(item.Key, columnType);
                    dt.Columns.Add(dc);
                }

                // The three hidden columns hold per-row intermediate values for the expression
                // columns, so that a total row can sum them. All three use the type that
                // GetColumnType returns for code 2, and the Contains check prevents a
                // duplicate-name exception if the configuration already defines them.
                if (!dt.Columns.Contains("FloatingPLHidden"))
                {
                    Type hiddenColumnType1 = Library.DataGridViewHandle.GetColumnType(2);
                    DataColumn hiddenColumn1 = new DataColumn("FloatingPLHidden", hiddenColumnType1);
                    dt.Columns.Add(hiddenColumn1);
                }

                if (!dt.Columns.Contains("HoldingFloatHidden"))
                {
                    Type hiddenColumnType2 = Library.DataGridViewHandle.GetColumnType(2);
                    DataColumn hiddenColumn2 = new DataColumn("HoldingFloatHidden", hiddenColumnType2);
                    dt.Columns.Add(hiddenColumn2);
                }

                if (!dt.Columns.Contains("TotalFloatHidden"))
                {
                    Type hiddenColumnType3 = Library.DataGridViewHandle.GetColumnType(2);
                    DataColumn hiddenColumn3 = new DataColumn("TotalFloatHidden", hiddenColumnType3);
                    dt.Columns.Add(hiddenColumn3);
                }

                // Outside the SysTrade and SysBuySell statuses, floating profit is computed
                // locally from the close price. Inside those statuses (next block), FloatingPL
                // stays a plain column filled from the server value, and only HoldingFloat and
                // TotalFloat are computed.
                if (ReactService.ReactMemoryData.GetInstance().CurSystemStatus != ESystemStatus.SysTrade &&
                    ReactService.ReactMemoryData.GetInstance().CurSystemStatus != ESystemStatus.SysBuySell)
                {
                    if (dt.Columns.Contains("FloatingPLHidden"))
                    {
                        // Buy rows (BuySell=1) gain when the close price rises above the hold
                        // price; other rows take the negated difference. Example: hold 100, close
                        // 103, quantity 2, Unit 10 gives 60 for a buy and -60 for a sell.
                        dt.Columns["FloatingPLHidden"].Expression = "iif(BuySell=1,(ClosePrice -HoldPrice)*CurHoldQuantity*Unit,-(ClosePrice -HoldPrice)*CurHoldQuantity*Unit)";
                    }

                    if (dt.Columns.Contains("FloatingPL"))
                    {
                        // Most rows show their own hidden value. A row whose CommodityName is '总计'
                        // instead shows Sum over the whole hidden column of the table.
                        dt.Columns["FloatingPL"].Expression = "iif(CommodityName='总计',Sum(FloatingPLHidden),FloatingPLHidden)";
                    }

                    if (dt.Columns.Contains("HoldingFloatHidden"))
                    {
                        // Holding float measures the move from the open price to the hold price,
                        // signed by direction in the same way. Example: open 95, hold 100,
                        // quantity 2, Unit 10 gives 100 for a buy and -100 for a sell.
                        dt.Columns["HoldingFloatHidden"].Expression = "iif(BuySell=1,(HoldPrice -OpenPrice)*CurHoldQuantity*Unit,-(HoldPrice -OpenPrice)*CurHoldQuantity*Unit)";
                    }

                    if (dt.Columns.Contains("HoldingFloat"))
                    {
                        dt.Columns["HoldingFloat"].Expression = "iif(CommodityName='总计',Sum(HoldingFloatHidden),HoldingFloatHidden)";
                    }

                    if (dt.Columns.Contains("TotalFloatHidden"))
                    {
                        // This expression refers to the displayed FloatingPL and HoldingFloat
                        // columns, not to their hidden counterparts, so for a '总计' row it adds the
                        // two already summed values.
                        dt.Columns["TotalFloatHidden"].Expression = "FloatingPL+HoldingFloat";
                    }

                    if (dt.Columns.Contains("TotalFloat"))
                    {
                        // Unlike the other two totals, the '总计' row here shows half of the column
                        // Sum. Example: if TotalFloatHidden sums to 300 across the table, that row
                        // shows 150.
                        dt.Columns["TotalFloat"].Expression = "iif(CommodityName='总计',Sum(TotalFloatHidden)/2,TotalFloatHidden)";
                    }

                }
                // In the two trading statuses, FloatingPL gets no expression here and is later
                // filled from the server record. The other computed columns get the same
                // expressions as in the block above.
                if (ReactService.ReactMemoryData.GetInstance().CurSystemStatus == ESystemStatus.SysBuySell ||
                    ReactService.ReactMemoryData.GetInstance().CurSystemStatus == ESystemStatus.SysTrade)
                {
                    if (dt.Columns.Contains("HoldingFloatHidden"))
                    {
                        dt.Columns["HoldingFloatHidden"].Expression = "iif(BuySell=1,(HoldPrice -OpenPrice)*CurHoldQuantity*Unit,-(HoldPrice -OpenPrice)*CurHoldQuantity*Unit)";
                    }

                    if (dt.Columns.Contains("HoldingFloat"))
                    {
                        dt.Columns["HoldingFloat"].Expression = "iif(CommodityName='总计',Sum(HoldingFloatHidden),HoldingFloatHidden)";
                    }

                    if (dt.Columns.Contains("TotalFloatHidden"))
                    {
                        dt.Columns["TotalFloatHidden"].Expression = "FloatingPL+HoldingFloat";
                    }

                    if (dt.Columns.Contains("TotalFloat"))
                    {
                        dt.Columns["TotalFloat"].Expression = "iif(CommodityName='总计',Sum(TotalFloatHidden)/2,TotalFloatHidden)";
                    }
                }

                // Expressions are set before any rows are added, so each row is evaluated against
                // its expressions as soon as it enters the table.
                ds.Tables.Add(dt);

                #region 填充DataTable具体数据
                for (int i = 0; i < holdDetailInfoList.Count; i++)
                {
                    HoldDetailCollectionVO sqvo = holdDetailInfoList[i];
                    // Records with zero or negative current quantity are left out, so closed
                    // positions never show up as rows.
                    if (sqvo.CurHoldQuantity > 0)
                    {
                        DataRow dr = dt.NewRow();
                        if (dt.Columns.Contains("CurHoldQuantity"))
                        {
                            dr["CurHoldQuantity"] = sqvo.CurHoldQuantity;
                        }
                        if (dt.Columns.Contains("HoldID"))
                        {
                            dr["HoldID"] = sqvo.HoldNO;
                        }
                        if (dt.Columns.Contains("CommodityName"))
                        {
                            // The commodity dictionary is looked up again for each configured
                            // column. When the commodity is not found, the name falls back to "--"
                            // and Unit falls back to 0, which makes every Unit-scaled expression
                            // in that row evaluate to 0.
                            Dictionary<string, CommodityCollectionVO> dictCommodity = (Dictionary<string, CommodityCollectionVO>)(object)CommodityCollectionHandle.GetCommodityCollection();
                            if (dictCommodity != null && dictCommodity.ContainsKey(sqvo.CommodityID))
                            {
                                dr["CommodityName"] = dictCommodity[sqvo.CommodityID].CommodityName;
                            }
                            else
                            {
                                dr["CommodityName"] = "--";
                            }
                        }
                        if (dt.Columns.Contains("Unit"))
                        {
                            Dictionary<string, CommodityCollectionVO> dictCommodity = (Dictionary<string, CommodityCollectionVO>)(object)CommodityCollectionHandle.GetCommodityCollection();
                            if (dictCommodity != null && dictCommodity.ContainsKey(sqvo.CommodityID))
                            {
                                dr["Unit"] = dictCommodity[sqvo.CommodityID].Unit;
                            }
                            else
                            {
                                dr["Unit"] = 0;
                            }
                        }
                        if (dt.Columns.Contains("DayPremium"))
                        {
                            dr["DayPremium"] = sqvo.DayPremium;
                        }
                        if (dt.Columns.Contains("BuySellText"))
                        {
                            // The direction text is a resource lookup keyed by "BUYSELL" plus the
                            // numeric direction, for example BUYSELL1 for direction 1.
                            dr["BuySellText"] = Library.ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", sqvo.BuySell));
                        }
                        if (dt.Columns.Contains("OpenQuantity"))
                        {
                            dr["OpenQuantity"] = sqvo.OpenQuantity;
                        }
                        if (dt.Columns.Contains("OpenPrice"))
                        {
                            dr["OpenPrice"] = sqvo.OpenPrice;
                        }
                        if (dt.Columns.Contains("HoldPrice"))
                        {
                            dr["HoldPrice"] = sqvo.HoldPrice;
                        }
                        if (dt.Columns.Contains("ClosePrice"))
                        {
                            // A close price is only looked up outside the trading statuses,
                            // because only there the FloatingPL expression reads it. Inside those
                            // statuses it is set to 0.
                            if (ReactService.ReactMemoryData.GetInstance().CurSystemStatus != ESystemStatus.SysTrade &&
                                ReactService.ReactMemoryData.GetInstance().CurSystemStatus != ESystemStatus.SysBuySell)
                            {
                                // Firm users read quotes from the CommDataCollection and member
                                // users from the member quote collection. For any other identity
                                // ClosePrice is not assigned here.
                                EIdentity identity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                                if (identity == EIdentity.EFirm)
                                {
                                    Dictionary<string, CommDataCollectionVO> dictCommData = (Dictionary<string, CommDataCollectionVO>)(object)CommDataCollectionHandle.GetCommDataCollection();
                                    if (dictCommData != null && dictCommData.ContainsKey(sqvo.CommodityID))
                                    {
                                        // A position is closed against the opposite side of the
                                        // quote: a buy holding takes the quote's SellPrice and a
                                        // sell holding takes its BuyPrice. A BuySell value that is
                                        // neither leaves the cell unassigned.
                                        if (sqvo.BuySell == (int)EBuySell.EBuy)
                                        {
                                            dr["ClosePrice"] = dictCommData[sqvo.CommodityID].SellPrice;
                                        }
                                        else if (sqvo.BuySell == (int)EBuySell.ESell)
                                        {
                                            dr["ClosePrice"] = dictCommData[sqvo.CommodityID].BuyPrice;
                                        }
                                    }
                                    else
                                    {
                                        dr["ClosePrice"] = 0;
                                    }
                                }
                                else if (identity == EIdentity.EMember)
                                {
                                    Dictionary<string, CommDataMemberCollectionVO> dictCommData = (Dictionary<string, CommDataMemberCollectionVO>)(object)MemberCommDataColletionHandle.GetCommDataMemberCollection();
                                    if (dictCommData != null && dictCommData.ContainsKey(sqvo.CommodityID))
                                    {
                                        if (sqvo.BuySell == (int)EBuySell.EBuy)
                                        {
                                            dr["ClosePrice"] = dictCommData[sqvo.CommodityID].SellPrice;
                                        }
                                        else if (sqvo.BuySell == (int)EBuySell.ESell)
                                        {
                                            dr["ClosePrice"] = dictCommData[sqvo.CommodityID].BuyPrice;
                                        }
                                    }
                                    else
                                    {
                                        dr["ClosePrice"] = 0;
                                    }
                                }
                            }
                            else
                            {
                                dr["ClosePrice"] = 0;
                            }
                        }

                        if (dt.Columns.Contains("StopLossShow"))
                        {
                            // Zero counts as "not set" and shows as "--". Any other value is
                            // formatted with two decimals, so 12.5 becomes "12.50". The raw price
                            // goes into a separate StopLossPrice column.
                            dr["StopLossShow"] = sqvo.StopLossPrice != 0 ? sqvo.StopLossPrice.ToString("f2") : "--";
                        }
                        if (dt.Columns.Contains("StopLossPrice"))
                        {
                            dr["StopLossPrice"] = sqvo.StopLossPrice;
                        }
                        if (dt.Columns.Contains("StopProfitPrice"))
                        {
                            dr["StopProfitPrice"] = sqvo.StopProfitPrice;
                        }
                        if (dt.Columns.Contains("StopProfitShow"))
                        {
                            dr["StopProfitShow"] = sqvo.StopProfitPrice != 0 ? sqvo.StopProfitPrice.ToString("f2") : "--";
                        }
                        if (dt.Columns.Contains("FloatingPL"))
                        {
                            // The server-computed floating profit is only used in the trading
                            // statuses; in other statuses the column is given 0 here.
                            if (ReactService.ReactMemoryData.GetInstance().CurSystemStatus == ESystemStatus.SysTrade ||
                                ReactService.ReactMemoryData.GetInstance().CurSystemStatus == ESystemStatus.SysBuySell)
                            {
                                dr["FloatingPL"] = sqvo.FloatingPL;
                            }
                            else
                            {
                                dr["FloatingPL"] = 0;
                            }
                        }
                        if (dt.Columns.Contains("HoldingFloat"))
                        {
                            dr["HoldingFloat"] = 0;
                        }
                        if (dt.Columns.Contains("TotalFloat"))
                        {
                            dr["TotalFloat"] = 0;
                        }

                        if (dt.Columns.Contains("OccupyMargin"))
                        {
                            // A negative margin from the server is shown as 0, so a margin of -5
                            // displays as 0.
                            dr["OccupyMargin"] = sqvo.Margin >= 0 ? sqvo.Margin : 0;
                        }
                        if (dt.Columns.Contains("OpenTime"))
                        {
                            dr["OpenTime"] = sqvo.OpenTime;
                        }
                        if (dt.Columns.Contains("TradetTargetID"))
                        {
                            dr["TradetTargetID"] = sqvo.TradeTargetID;
                        }

                        if (dt.Columns.Contains("CommodityID"))
                        {
                            dr["CommodityID"] = sqvo.CommodityID;
                        }

                        if (dt.Columns.Contains("BuySell"))
                        {
                            // BuySell is stored as its decimal string. UpdateHoldDetailInfoF5 and
                            // the close handler compare it with the enum values formatted the same
                            // way.
                            dr["BuySell"] = sqvo.BuySell.ToString();
                        }

                        dt.Rows.Add(dr);
                    }
                }
                #endregion 填充DataTable具体数据
                return ds;
            }
            catch (Exception e)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("获取F5合同明细dataset出错，错误原因：{0}", e.Message));
                return null;
            }
        }

        /// <summary>
        /// 调用交易线程更新F5合同明细列表
        /// </summary>
        /// <param name="o"></param>
        private void UpdateHoldDetailInfoF5Callback(object o)
        {
            // Send blocks the calling worker thread until UpdateHoldDetailInfoF5 has finished in
            // the captured context, so o is never used after the callback has returned.
            SendOrPostCallback update = new SendOrPostCallback(UpdateHoldDetailInfoF5);
            synchronizationContest.Send(update, o);
        }

        /// <summary>
        /// 更新F5合同明细列表
        /// </summary>
        /// <param name="o"></param>
        private void UpdateHoldDetailInfoF5(object o)
        {
            // If no F5 data set has been built yet there is nothing to refresh, and the argument o
            // is not used.
            if (holdDetailDataSetF5 == null)
            {
                return;
            }
            try
            {
                if (holdDetailDataSetF5.Tables[0].Rows.Count > 0)
                {
                    // The lock on lockHoldDetailTableF5 serialises these row writes with other
                    // code that holds the same lock while touching the F5 table.
                    lock (lockHoldDetailTableF5)
                    {
                        // Only ClosePrice is rewritten. Because FloatingPL and the columns derived
                        // from it are expression columns outside the trading statuses, they are
                        // recomputed from the new price without any further code.
                        foreach (DataRow dr in holdDetailDataSetF5.Tables[0].Rows)
                        {
                            string buySell = dr["BuySell"].ToString();
                            string commodityID = dr["CommodityID"].ToString();

                            // The identity is read again on every row, so the quote source (firm
                            // or member) follows the current user info for each row.
                            EIdentity identity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                            if (identity == EIdentity.EFirm)
                            {
                                Dictionary<string, CommDataCollectionVO> dictCommData = (Dictionary<string, CommDataCollectionVO>)(object)CommDataCollectionHandle.GetCommDataCollection();

                                // Direction is compared as text against the enum value formatted
                                // with "d", matching how GetHoldDetailDataSet stores BuySell. A
                                // row with any other direction string, or a commodity missing from
                                // the quotes, keeps its previous ClosePrice.
                                if (buySell == ((int)EBuySell.EBuy).ToString("d"))
                                {
                                    if (dictCommData != null && dictCommData.ContainsKey(commodityID))
                                    {
                                        dr["ClosePrice"] = dictCommData[commodityID].SellPrice;
                                    }
                                }
                                else if (buySell == ((int)EBuySell.ESell).ToString("d"))
                                {
                                    if (dictCommData != null && dictCommData.ContainsKey(commodityID))
                                    {
                                        dr["ClosePrice"] = dictCommData[commodityID].BuyPrice;
                                    }
                                }
                            }
                            else if (identity == EIdentity.EMember)
                            {
                                Dictionary<string, CommDataMemberCollectionVO> dictCommData = (Dictionary<string, CommDataMemberCollectionVO>)(object)MemberCommDataColletionHandle.GetCommDataMemberCollection();

                                if (buySell == ((int)EBuySell.EBuy).ToString("d"))
                                {
                                    if (dictCommData != null && dictCommData.ContainsKey(commodityID))
                                    {
                                        dr["ClosePrice"] = dictCommData[commodityID].SellPrice;
                                    }
                                }
                                else if (buySell == ((int)EBuySell.ESell).ToString("d"))
                                {
                                    if (dictCommData != null && dictCommData.ContainsKey(commodityID))
                                    {
                                        dr["ClosePrice"] = dictCommData[commodityID].BuyPrice;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failure part way through the rows is only logged, so rows already updated keep
                // their new prices and the rest keep their old ones.
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("更新F5合同明细数据出错，错误原因：{0}", e.Message));
            }
        }
        #endregion

        #region 交易界面合同明细
        /// <summary>
        /// 对交易界面合同明细中的datagridview表头的鼠标单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHoldDetailF5_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks before the grid is bound, or clicks on the row header column (index below 0),
            // are ignored.
            if (dgvHoldDetailF5.DataSource == null)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }

            // The cast assumes the grid is bound to a DataView.
            DataView dv = (DataView)dgvHoldDetailF5.DataSource;
            try
            {
                // AutoID leads the sort key, and the clicked column follows in the current
                // direction. If the view has no AutoID column, setting Sort throws and the catch
                // sorts by the clicked column alone.
                dv.Sort = " AutoID ASC, " + dgvHoldDetailF5.Columns[e.ColumnIndex].Name.ToString() + initSort;
            }
            catch (Exception)
            {
                dv.Sort = " " + dgvHoldDetailF5.Columns[e.ColumnIndex].Name.ToString() + initSort;
            }
            finally
            {
                // The finally block flips the direction after either path, so repeated clicks
                // alternate: " ASC ", then " Desc ", then " ASC " again. The direction is one
                // shared field, so clicking a different column continues the alternation instead
                // of restarting it.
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

        #region F6合同汇总
        /// <summary>
        /// 初始化合同的列信息
        /// </summary>
        private void InitHoldColumnInfo()
        {
            // The layout file is found relative to the application base directory, at
            // ReactModule/Config/ReactItems/ReactHold.ini. The same IniFile object is kept in
            // holdIniFile so that SaveHoldPlot_Click writes back to that file.
            holdIniFile = new IniFile(string.Format(@"{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "ReactModule/Config/ReactItems/", "ReactHold.ini"));
            Dictionary<string, string> dictHoldColumn = holdIniFile.GetAllKeyValue("Hold");
            // dictHoldColumnInfo is filled here, and InitHoldContextMenuStrip, the column-toggle
            // handler and the layout save all read it. This method therefore has to run before any
            // of them.
            dictHoldColumnInfo = Library.DataGridViewHandle.GetDataGridViewColumnInfo(dictHoldColumn);
            Library.DataGridViewHandle.InitDataGridViewColumn(dgvHold, dictHoldColumnInfo);
        }

        /// <summary>
        /// 初始化合同的快捷菜单
        /// </summary>
        private void InitHoldContextMenuStrip()
        {
            try
            {
                // The menu gets three top-level entries in this order: column toggles, save
                // layout, and data export.
                ToolStripMenuItem tsmItems = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString("ShowItems"));
                cmsHold.Items.Add(tsmItems);

                foreach (KeyValuePair<string, VO.ColItemInfoVO> item in dictHoldColumnInfo)
                {
                    VO.ColItemInfoVO clone = dictHoldColumnInfo[item.Key];
                    // Columns with DisplayType 2 get no menu entry and so cannot be toggled.
                    // DisplayType 0 starts checked, and any other value starts unchecked.
                    if (clone.DisplayType != 2)
                    {
                        // The item's Name is set to the column key, which lets the shared click
                        // handler tell which column was toggled.
                        ToolStripMenuItem tsmChild = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString(item.Key), null, null, item.Key);
                        tsmItems.DropDownItems.Add(tsmChild);

                        if (clone.DisplayType == 0)
                        {
                            tsmChild.Checked = true;
                        }
                        else
                        {
                            tsmChild.Checked = false;
                        }
                        tsmChild.Click += new EventHandler(HoldStripMenuItems_Click);
                    }
                }
                ToolStripMenuItem tsmPlot = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString("SavePlotItem"));
                cmsHold.Items.Add(tsmPlot);
                tsmPlot.Click += new EventHandler(SaveHoldPlot_Click);

                ToolStripMenuItem tsmExport = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString("DataExport"));
                cmsHold.Items.Add(tsmExport);
                ToolStripMenuItem tsmExportExcel = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                tsmExport.DropDownItems.Add(tsmExportExcel);
                tsmExportExcel.Click += new EventHandler(HoldExport_Click);
            }
            catch (Exception e)
            {
                // If an exception is thrown, the items added before it stay in cmsHold; only the
                // failure is logged.
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("初始化F6合同汇总快捷菜单出错，错误原因：{0}", e.Message));
            }
        }

        /// <summary>
        /// 合同选项列表显示选择
        /// </summary>
        private void HoldStripMenuItems_Click(object sender, EventArgs e)
        {
            // The clicked menu item, the column dictionary and the grid are passed to the shared
            // helper.
            Library.DataGridViewHandle.ShowDataGridViewItems(sender, dictHoldColumnInfo, dgvHold);
        }

        /// <summary>
        /// 保存合同的列表格式
        /// </summary>
        private void SaveHoldPlot_Click(object sender, EventArgs e)
        {
            // Writes the current grid layout into the "Hold" section of the INI file loaded by
            // InitHoldColumnInfo.
            Library.DataGridViewHandle.SaveDataGridViewPlot(holdIniFile, "Hold", dictHoldColumnInfo, dgvHold);
        }

        /// <summary>
        /// 合同汇总导出Excel
        /// </summary>
        private void HoldExport_Click(object sender, EventArgs e)
        {
            Library.DataGridViewHandle.DataGridViewToExcel(dgvHold);
        }

        /// <summary>
        /// 市价平仓菜单项的单击事件
        /// </summary>
        private void tsmCloseWarehouse_Click(object sender, EventArgs e)
        {
            // With more than one row, the last row is not treated as a closable position, so a
            // grid with 4 rows rejects holdRowIndex 3. A grid with exactly 1 row allows it.
            if (dgvHold.Rows.Count == 0)
            {
                return;
            }
            if (dgvHold.Rows.Count != 1 && holdRowIndex == dgvHold.Rows.Count - 1)
            {
                return;
            }
            try
            {
                // holdRowIndex must already have been set by a right-click or a double click; this
                // handler does not read the current selection.
                DataGridViewRow drv = dgvHold.Rows[holdRowIndex];
                // Cell values are turned into strings with ToString, so an empty cell throws and
                // is caught and logged below.
                string buySell = drv.Cells["BuySell"].Value.ToString();
                int holdQty = ConvertType.StrToInt(drv.Cells["CurHoldQuantity"].Value.ToString());
                string commodityID = drv.Cells["CommodityID"].Value.ToString();
                VO.OrderShowInfo info = new VO.OrderShowInfo();
                info.commodityID = drv.Cells["CommodityID"].Value.ToString();
                info.commodityName = drv.Cells["CommodityName"].Value.ToString();
                info.tradeType = ReactTradeView.Library.ReaderResourceObject.GetResourceString("TraderType1");
                // The display text for the direction describes the held side; the order direction
                // given to the form below is the opposite side.
                if (buySell == ((int)EBuySell.EBuy).ToString("d"))
                {
                    info.buySell = ReactTradeView.Library.ReaderResourceObject.GetResourceString("HQBuySell1");
                }
                else if (buySell == ((int)EBuySell.ESell).ToString("d"))
                {
                    info.buySell = ReactTradeView.Library.ReaderResourceObject.GetResourceString("HQBuySell2");
                }
                ReactTradeView.DialogForm.BuyBackForm form = new ReactTradeView.DialogForm.BuyBackForm(this, info);
                // The form is set up for a market close of the total holding of this commodity,
                // not of one particular contract.
                form.CloseTradeType = ReactService.Enum.ETradeType.Market;
                form.CurrentCommodityID = commodityID;
                form.IsCloseAppointHolding = false;
                form.IsCloseFromTotalHolding = true;

                VO.CloseCommodityInfoVO closeVO = new VO.CloseCommodityInfoVO();
                closeVO.CommodityID = commodityID;
                // To close a buy holding a sell is placed, capped at the held quantity, and the
                // other way round for a sell holding. Example: a buy holding of 5 sets
                // CloseMaxSellQty 5 and direction ESell.
                if (buySell == ((int)EBuySell.EBuy).ToString("d"))
                {
                    closeVO.CloseMaxSellQty = holdQty;
                    form.CurrentBuySell = ((int)EBuySell.ESell).ToString("d");
                }
                else if (buySell == ((int)EBuySell.ESell).ToString("d"))
                {
                    closeVO.CloseMaxBuyQty = holdQty;
                    form.CurrentBuySell = ((int)EBuySell.EBuy).ToString("d");
                }
                closeVO.OriginBuySell = buySell;
                // The list is keyed by commodity ID, so this fresh form holds exactly one entry.
                form.CloseCommodityInfoList.Add(closeVO.CommodityID, closeVO);

                // ShowDialog is modal; the refresh below runs only after the dialog has closed.
                form.ShowDialog();

                // After the dialog reports OK or Cancel through IsCloseButtonOKOrCancel, funds are
                // queried again for member users only. Account labels, the refresh flag and the
                // tab contents are refreshed for all users.
                if (form.IsCloseButtonOKOrCancel)
                {
                    if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.EMember)
                    {
                        QueryFirmFunds();
                    }
                    QueryFirmInfoLable();
                    UpdateRefreshFlag();
                    TabSelectMuch(null);
                }
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("F6合同汇总弹出市价平仓单出错，错误原因：{0}", ex.Message));
            }
        }

        /// <summary>
        /// 持仓的刷新菜单项
        /// </summary>
        private void tsmRefresh_Click(object sender, EventArgs e)
        {
            // A manual refresh reloads the selected tab, passing the configured refresh time for
            // the button.
            TabSelect(Config.ButtonRefreshTime);
        }

        /// <summary>
        /// 合同的双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHold_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a left double click on a data row is handled, and identitystatus() can block
            // it. The row index is stored first because tsmCloseWarehouse_Click reads it instead
            // of its arguments.
            if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
            {
                if (!identitystatus())
                {
                    return;
                }

                holdRowIndex = e.RowIndex;
                tsmCloseWarehouse_Click(sender, e);
            }
        }

        /// <summary>
        /// 获取持仓点击弹出菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHold_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse press on the grid disables the market-close item; CellMouseDown enables it
            // again for a right-click on an eligible row.
            tsmCloseWarehouse.Enabled = false;
        }

        /// <summary>
        /// 获取持仓点击弹出菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHold_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click first selects only the clicked row and records it, so a later menu
            // choice acts on that row.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                dgvHold.ClearSelection();
                dgvHold.Rows[e.RowIndex].Selected = true;
                holdRowIndex = e.RowIndex;

                // Applies the same last-row rule as tsmCloseWarehouse_Click, which checks it again
                // in case that handler is reached some other way.
                if (dgvHold.Rows.Count != 1 && holdRowIndex == dgvHold.Rows.Count - 1)
                {
                    tsmCloseWarehouse.Enabled = false;
                }
                else
                {
                    tsmCloseWarehouse.Enabled = true;
                }
                // The menu is shown at the current cursor position, converted into the grid's
                // client coordinates.
                Point pp = dgvHold.PointToClient(Cursor.Position);
                cmsHold.Show(dgvHold, pp);
            }
        }

        /// <summary>
        /// 查询合同汇总
        /// </summary>
        private void QueryMuchHold()
        {
            // QueryMuchHold and QueryHold both deliver their results through FillHoldCallback into
            // FillHold, so whichever finishes last decides what the grid shows.
            WaitCallback holdService = new WaitCallback(FillHoldCallback);
            // The query service is created on first use and reused by both query methods
            // afterwards.
            if (holdQueryService == null)
            {
                holdQueryService = new HoldQueryService();
            }
            try
            {
                // Only exceptions thrown while starting the asynchronous query are caught here;
                // the result arrives later through the callback.
                holdQueryService.QueryMuchHoldByAsync(holdService);
            }
            catch (Exception e)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("查询合同汇总出错，错误原因：{0}", e.Message));
            }
        }

        /// <summary>
        /// 查询合同
        /// </summary>
        private void QueryHold()
        {
            WaitCallback holdService = new WaitCallback(FillHoldCallback);
            if (holdQueryService == null)
            {
                holdQueryService = new HoldQueryService();
            }
            try
            {
                // Same flow as QueryMuchHold, except for the query method called on the service.
                holdQueryService.QueryHoldByAsync(holdService);
            }
            catch (Exception e)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("查询合同汇总出错，错误原因：{0}", e.Message));
            }
        }

        /// <summary>
        /// 调用线程更新合同值
        /// </summary>
        /// <param name="o"></param>
        private void FillHoldCallback(object o)
        {
            // Marshals FillHold into the captured synchronization context and blocks the worker
            // thread until it has finished.
            SendOrPostCallback update = new SendOrPostCallback(FillHold);
            synchronizationContest.Send(update, o);
        }

        /// <summary>
        /// 填充合同汇总数据
        /// </summary>
        /// <param name="o"></param>
        public void FillHold(object o)
        {
            // A null result leaves the previous grid contents in place; an empty list clears them.
            if (o == null)
            {
                return;
            }
            try
            {
                // The cast assumes the service result is a List<HoldInfoCollectionVO>. Any other
                // type throws, and the catch only logs it, leaving the grid as it was.
                holdInfoVOList = (List<HoldInfoCollectionVO>)o;

                if (holdInfoVOList.Count > 0)
                {
                    // The data set is rebuilt from the new list each time. DataViewAddHold gets
                    // the view before it is bound to the grid.
                    holdDataSet = GetHoldDataSet(holdInfoVOList);

                    if (holdDataSet != null)
                    {
                        DataView dv = new DataView(holdDataSet.Tables["HoldTable"]);

                        DataViewAddHold(dv);

                        dgvHold.DataSource = dv;
                        // Outside the two trading statuses, profit figures are recomputed right
                        // after binding through UpdateHoldInfoCallback.
                        if (ReactService.ReactMemoryData.GetInstance().CurSystemStatus != ESystemStatus.SysTrade &&
                ReactService.ReactMemoryData.GetInstance().CurSystemStatus != ESystemStatus.SysBuySell)
                        {
                            UpdateHoldInfoCallback(null);
                        }
                    }
                }
                else if (holdDataSet != null && holdDataSet.Tables.Contains("HoldTable"))
                {
                    // Clearing the rows keeps the bound table and its columns, so the grid stays
                    // bound but shows no rows.
                    holdDataSet.Tables["HoldTable"].Rows.Clear();
                }
            }
            catch (Exception e)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("填充F6合同汇总datagridview出错，错误原因：{0}", e.Message));
            }
        }

        /// <summary>
        /// 线程方式对于F5及F6合同汇总盈亏相关的处理方法
        /// </summary>
        /// <param name="o"></param>
        private void UpdateHoldInfoCallback(object o)
        {
            // Runs UpdateHoldInfo in the captured synchronization context and blocks the caller
            // until it returns.
            SendOrPostCallback update = new SendOrPostCallback(UpdateHoldInfo);
            synchronizationContest.Send(update, o);
        }
        #endregion
    }
}
