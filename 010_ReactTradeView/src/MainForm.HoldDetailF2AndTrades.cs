/*
 * Main-form logic for the F2 hold-detail grid and its menu, and for the actions on a chosen hold:
 * close at market or limit, withdraw stop-loss or take-profit, apply for delivery. It also drives
 * the F4 trade grid with filters and a total row, quote-board ordering, and the F9 delivery
 * DataSet. Queries go through QueryByAsync, which gives each service a callback that moves the
 * result onto the UI thread with synchronizationContest.Send before the Fill method runs. Row
 * actions share holdDetailRowIndex, which the mouse handlers set and GetSelectHoldDetailRow reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactService;
using ReactService.Enum;
using ReactService.Handle;
using ReactService.Service;
using ReactService.VO;
using ReactTradeView.Delivery;
using ReactTradeView.DialogForm;
using ReactTradeView.Library;
using ReactTradeView.VO;
using SYSCommon;
using SYSCommon.Library;
using UtilCommon;
using UtilFile.INI;

namespace ReactTradeView
{
    /// <summary>
    /// 主窗体：F2 合同明细、持仓明细操作（平仓、撤销止损止盈、交收申请）、F4 成交查询、F9 交收申请数据
    /// </summary>
    public partial class MainForm : Form
    {
        #region F2合同明细

        /// <summary>
        /// 初始化F2合同明细列信息
        /// </summary>
        private void InitHoldDetailColumnInfoF2()
        {
            // Identity type 0 reads ReactHoldDetailItemF2.ini and any other value reads the member
            // variant; both are under ReactModule/Config/ReactItems in the application base
            // directory.
            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 0)
            {
                holdDetailIniFileF2 = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "ReactModule/Config/ReactItems/", "ReactHoldDetailItemF2.ini"));
            }
            else
            {
                holdDetailIniFileF2 = new IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "ReactModule/Config/ReactItems/", "ReactHoldDetailMemberItemF2.ini"));
            }
            // The ReactHoldDetailF2 section yields the column dictionary. It shapes the grid
            // columns and the show-items menu, is passed to GetHoldDetailDataSet, and is written
            // back by SaveDataGridViewPlot.
            Dictionary<string, string> sessionInfo = holdDetailIniFileF2.GetAllKeyValue("ReactHoldDetailF2");
            dictHoldDetailColumnInfoF2 = DataGridViewHandle.GetDataGridViewColumnInfo(sessionInfo);
            DataGridViewHandle.InitDataGridViewColumn(dgvHoldDetailF2, dictHoldDetailColumnInfoF2);
        }

        /// <summary>
        /// 初始化F2合同明细菜单：固定的操作项之后加显示项、保存列宽、导出
        /// </summary>
        private void InitHoldDetailContextMenuStripF2()
        {
            try
            {
                // Appended after the items the menu already holds, so the fixed operations stay on
                // top.
                ToolStripMenuItem tsmiItems = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStripHoldDetailF2.Items.Add(tsmiItems);
                foreach (KeyValuePair<string, ColItemInfoVO> item in dictHoldDetailColumnInfoF2)
                {
                    ColItemInfoVO info = dictHoldDetailColumnInfoF2[item.Key];
                    // Columns with DisplayType 2 get no menu entry; DisplayType 0 shows checked
                    // and every other value shows unchecked.
                    if (info.DisplayType != 2)
                    {
                        // The item's text comes from the resource named by the column key, and its
                        // Name is set to that key.
                        ToolStripMenuItem tsmiItems_Items = new ToolStripMenuItem(ReaderResourceObject.GetResourceString(item.Key), null, null, item.Key);
                        tsmiItems.DropDownItems.Add(tsmiItems_Items);
                        tsmiItems_Items.Checked = info.DisplayType == 0;
                        tsmiItems_Items.Click += HoldDetailStripMenuItemsF2_Click;
                    }
                }

                ToolStripMenuItem tsmiSavePlot = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                contextMenuStripHoldDetailF2.Items.Add(tsmiSavePlot);
                tsmiSavePlot.Click += SaveHoldDetailPlotF2_Click;

                ToolStripMenuItem exportExcel = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                contextMenuStripHoldDetailF2.Items.Add(exportExcel);
                ToolStripMenuItem xls = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                exportExcel.DropDownItems.Add(xls);
                xls.Click += HoldDetailExportF2_Click;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("初始化F2合同明细菜单出错，错误原因：" + ex.Message);
            }
        }

        private void HoldDetailStripMenuItemsF2_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.ShowDataGridViewItems(sender, dictHoldDetailColumnInfoF2, dgvHoldDetailF2);
        }

        private void SaveHoldDetailPlotF2_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.SaveDataGridViewPlot(holdDetailIniFileF2, "ReactHoldDetailF2", dictHoldDetailColumnInfoF2, dgvHoldDetailF2);
        }

        private void HoldDetailExportF2_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.DataGridViewToExcel(dgvHoldDetailF2);
        }

        /// <summary>
        /// 交易后强制查询F2合同明细（AddHQData 在 refreshHoldDetailInfo 为 0 时调用）；查询发出后清除该标记
        /// </summary>
        private void QueryMuchHoldDetailF2()
        {
            refreshHoldDetailInfo = -1;
            QueryHoldDetailF2();
        }

        /// <summary>
        /// 查询F2合同明细
        /// </summary>
        private void QueryHoldDetailF2()
        {
            // The service is created on the first query and reused after that.
            if (holdDetailQueryServiceF2 == null)
            {
                holdDetailQueryServiceF2 = new HoldDetailQueryService();
            }
            QueryByAsync(holdDetailQueryServiceF2.QueryHoldDetailByAsync, FillHoldDetailF2, "查询F2合同明细出错：错误原因为：");
        }

        /// <summary>
        /// 填充F2合同明细DataGirdView，并更新浮动盈亏、保证金
        /// </summary>
        public void FillHoldDetailF2(object o)
        {
            // A null result leaves the current grid contents untouched.
            if (o == null)
            {
                return;
            }
            try
            {
                List<HoldDetailCollectionVO> holdDetailList = (List<HoldDetailCollectionVO>)o;
                // The DataSet is replaced under lockHoldDetailTable, the lock
                // UpdateHoldDetailInfoF2 also takes, so a quote update never iterates a table that
                // is being swapped.
                lock (lockHoldDetailTable)
                {
                    holdDetailDataSetF2 = GetHoldDetailDataSet(holdDetailList, dictHoldDetailColumnInfoF2);
                }
                if (holdDetailDataSetF2 != null)
                {
                    // Close prices are filled in before the total row is added and before the view
                    // is bound.
                    UpdateHoldDetailInfoF2(null);
                    lock (lockHoldDetailTable)
                    {
                        DataTableAddHoldDetailSumF5(holdDetailDataSetF2.Tables["HoldDetailTable"]);
                    }
                    // The view is bound first and then sorted by HoldID descending, so the newest
                    // holds come first.
                    DataView dataView = new DataView(holdDetailDataSetF2.Tables["HoldDetailTable"]);
                    dgvHoldDetailF2.DataSource = dataView;
                    dataView.Sort = "HoldID desc ";
                    UpdateSpecialHoldDetailInfoF2(null);
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("填充F2合同明细datagridview出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 行情刷新时更新F2合同明细
        /// </summary>
        private void UpdateHoldDetailInfoF2Callback(object o)
        {
            // Send blocks until each update has run on the UI thread, so the close-price update
            // always finishes before the special update starts.
            SendOrPostCallback update = new SendOrPostCallback(UpdateHoldDetailInfoF2);
            synchronizationContest.Send(update, o);
            update = new SendOrPostCallback(UpdateSpecialHoldDetailInfoF2);
            synchronizationContest.Send(update, o);
        }

        /// <summary>
        /// 用最新行情更新F2合同明细的平仓价
        /// </summary>
        private void UpdateHoldDetailInfoF2(object o)
        {
            // Nothing to update before the first successful fill.
            if (holdDetailDataSetF2 == null)
            {
                return;
            }
            try
            {
                lock (lockHoldDetailTable)
                {
                    EIdentity identity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                    foreach (DataRow dr in holdDetailDataSetF2.Tables[0].Rows)
                    {
                        string buySell = dr["BuySell"].ToString();
                        string commodityID = dr["CommodityID"].ToString();
                        double buyPrice = 0;
                        double sellPrice = 0;
                        bool hasPrice = false;
                        // EFirm reads the ordinary quote table and EMember the member table; for
                        // any other identity hasPrice stays false and every row is skipped.
                        if (identity == EIdentity.EFirm)
                        {
                            Dictionary<string, CommDataCollectionVO> dictCommData = CommDataCollectionHandle.GetCommDataCollection();
                            if (dictCommData != null && dictCommData.ContainsKey(commodityID))
                            {
                                buyPrice = dictCommData[commodityID].BuyPrice;
                                sellPrice = dictCommData[commodityID].SellPrice;
                                hasPrice = true;
                            }
                        }
                        else if (identity == EIdentity.EMember)
                        {
                            Dictionary<string, CommDataMemberCollectionVO> dictCommData = MemberCommDataColletionHandle.GetCommDataMemberCollection();
                            if (dictCommData != null && dictCommData.ContainsKey(commodityID))
                            {
                                buyPrice = dictCommData[commodityID].BuyPrice;
                                sellPrice = dictCommData[commodityID].SellPrice;
                                hasPrice = true;
                            }
                        }
                        // Rows without a quote, or a table without a ClosePrice column, keep their
                        // old value.
                        if (!hasPrice || !dr.Table.Columns.Contains("ClosePrice"))
                        {
                            continue;
                        }
                        // 买持仓按卖价平仓，卖持仓按买价平仓
                        if (buySell == ((int)EBuySell.EBuy).ToString("d"))
                        {
                            // The enum's decimal code is compared with the BuySell cell text. With
                            // buy 10.5 and sell 10.3, a buy hold gets ClosePrice 10.3 and a sell
                            // hold gets 10.5.
                            dr["ClosePrice"] = sellPrice;
                        }
                        else if (buySell == ((int)EBuySell.ESell).ToString("d"))
                        {
                            dr["ClosePrice"] = buyPrice;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(string.Format("更新F2合同明细数据出错，错误原因：{0}", e.Message));
            }
        }

        private void dgvHoldDetailF2_MouseDown(object sender, MouseEventArgs e)
        {
            // Each mouse press in the grid resets every row action to disabled; CellMouseDown then
            // enables the ones that apply to the clicked row.
            tsmZJCloseWarehouseF2.Enabled = false;
            tsmSJCloseWarehouseF2.Enabled = false;
            tsmWithdrawLossPriceF2.Enabled = false;
            tsmWithdrawProfitPriceF2.Enabled = false;
            tsmDeliveryApply.Enabled = false;
        }

        /// <summary>
        /// 打开F2合同明细右键菜单；合计行不能操作
        /// </summary>
        private void dgvHoldDetailF2_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                dgvHoldDetailF2.ClearSelection();
                dgvHoldDetailF2.Rows[e.RowIndex].Selected = true;
                holdDetailRowIndex = e.RowIndex;
                // The last row is the total row unless it is the only row. With 4 rows, index 3 is
                // the total; with a single row, index 0 is a real hold.
                bool isSumRow = dgvHoldDetailF2.Rows.Count != 1 && holdDetailRowIndex == dgvHoldDetailF2.Rows.Count - 1;
                tsmZJCloseWarehouseF2.Enabled = !isSumRow;
                tsmSJCloseWarehouseF2.Enabled = !isSumRow;
                tsmDeliveryApply.Enabled = !isSumRow;
                tsmWithdrawLossPriceF2.Enabled = false;
                tsmWithdrawProfitPriceF2.Enabled = false;
                if (!isSumRow)
                {
                    // Withdraw items are enabled only when the price text is non-empty and not
                    // zero, so a hold with no stop set offers nothing to withdraw.
                    string strLossPrice = dgvHoldDetailF2.Rows[e.RowIndex].Cells["StopLossPrice"].Value.ToString().Trim();
                    string strProfitPrice = dgvHoldDetailF2.Rows[e.RowIndex].Cells["StopProfitPrice"].Value.ToString().Trim();
                    tsmWithdrawLossPriceF2.Enabled = strLossPrice.Length > 0 && ConvertType.StrToDouble(strLossPrice) != 0;
                    tsmWithdrawProfitPriceF2.Enabled = strProfitPrice.Length > 0 && ConvertType.StrToDouble(strProfitPrice) != 0;
                }
                // The cursor position is converted into grid coordinates so the menu opens where
                // the click happened.
                Point p = dgvHoldDetailF2.PointToClient(Control.MousePosition);
                contextMenuStripHoldDetailF2.Show(dgvHoldDetailF2, p);
            }
        }

        /// <summary>
        /// 双击合同明细：市价平仓该合同
        /// </summary>
        private void dgvHoldDetailF2_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.RowIndex < 0)
            {
                return;
            }
            DataGridView dgv = (DataGridView)sender;
            // The same total-row rule applies: double-clicking the trailing total row does
            // nothing.
            if (dgv.Rows.Count != 1 && e.RowIndex == dgv.Rows.Count - 1)
            {
                return;
            }
            // The index is stored before SJCloseWarehouse, which finds the row through
            // GetSelectHoldDetailRow.
            holdDetailRowIndex = e.RowIndex;
            SJCloseWarehouse();
        }

        private void tsmSJCloseWarehouseF2_Click(object sender, EventArgs e)
        {
            SJCloseWarehouse();
        }

        private void tsmZJCloseWarehouseF2_Click(object sender, EventArgs e)
        {
            ZJCloseWarehouse();
        }

        private void tsmWithdrawLossPriceF2_Click(object sender, EventArgs e)
        {
            WithdrawLossPrice();
        }

        private void tsmWithdrawProfitPriceF2_Click(object sender, EventArgs e)
        {
            WithdrawProfitPrice();
        }

        private void tsmDeliveryApply_Click(object sender, EventArgs e)
        {
            DeliveryApply();
        }

        private void tsmRefreshF2_Click(object sender, EventArgs e)
        {
            TabSelect(Config.ButtonRefreshTime);
        }

        private void tsmCancelF2_Click(object sender, EventArgs e)
        {
            contextMenuStripHoldDetailF2.Close();
        }

        #endregion

        #region 合同明细操作

        /// <summary>
        /// 当前操作的合同明细行：F5页用F5表格，其余用F2表格
        /// </summary>
        private DataGridViewRow GetSelectHoldDetailRow()
        {
            // The HoldRec tab uses the F5 grid and every other tab uses F2; holdDetailRowIndex is
            // shared, so it must have been set from the grid that is current.
            DataGridView dgv = tabControlEx1.SelectedIndex == (int)EMainControlName.HoldRec ? dgvHoldDetailF5 : dgvHoldDetailF2;
            // A stale index, such as one left after the grid was refilled with fewer rows, returns
            // null and the action does nothing.
            if (holdDetailRowIndex < 0 || holdDetailRowIndex >= dgv.Rows.Count)
            {
                return null;
            }
            if (dgv.Rows.Count != 1 && holdDetailRowIndex == dgv.Rows.Count - 1)
            {
                return null;
            }
            return dgv.Rows[holdDetailRowIndex];
        }

        /// <summary>
        /// 市价平仓指定合同
        /// </summary>
        private void SJCloseWarehouse()
        {
            CloseHoldDetail(ETradeType.Market);
        }

        /// <summary>
        /// 指价平仓（止损止盈）指定合同
        /// </summary>
        private void ZJCloseWarehouse()
        {
            CloseHoldDetail(ETradeType.Limit);
        }

        /// <summary>
        /// 打开平仓单，平指定合同；确定或取消后刷新资金与列表
        /// </summary>
        private void CloseHoldDetail(ETradeType tradeType)
        {
            // The action stops at once when identitystatus returns false.
            if (!identitystatus())
            {
                return;
            }
            try
            {
                DataGridViewRow row = GetSelectHoldDetailRow();
                if (row == null)
                {
                    return;
                }
                string buySell = row.Cells["BuySell"].Value.ToString();
                string commodityID = row.Cells["CommodityID"].Value.ToString();
                // The hold's current quantity becomes the upper limit for the close quantity.
                long holdQty = ConvertType.StrToLong(row.Cells["CurHoldQuantity"].Value.ToString());

                CloseOrder vCloseOrder = new CloseOrder(this);
                vCloseOrder.CloseTradeType = tradeType;
                vCloseOrder.CurrentCommodityID = commodityID;
                // Marks the close as targeting this one hold rather than the commodity's total
                // position.
                vCloseOrder.IsCloseAppointHolding = true;
                vCloseOrder.IsCloseFromTotalHolding = false;

                CloseCommodityInfoVO closeVO = new CloseCommodityInfoVO();
                closeVO.CommodityID = commodityID;
                closeVO.HoldingID = ConvertType.StrToLong(row.Cells["HoldID"].Value.ToString());
                closeVO.OriginBuySell = buySell;
                closeVO.ZS = ConvertType.StrToDouble(row.Cells["StopLossPrice"].Value.ToString());
                closeVO.ZY = ConvertType.StrToDouble(row.Cells["StopProfitPrice"].Value.ToString());
                // The close takes the opposite side. A buy hold is closed by selling, with the
                // hold quantity as the maximum sell quantity; a sell hold is closed by buying,
                // with it as the maximum buy quantity.
                if (buySell == ((int)EBuySell.EBuy).ToString("d"))
                {
                    closeVO.CloseMaxSellQty = holdQty;
                    vCloseOrder.CurrentBuySell = ((int)EBuySell.ESell).ToString("d");
                }
                else if (buySell == ((int)EBuySell.ESell).ToString("d"))
                {
                    closeVO.CloseMaxBuyQty = holdQty;
                    vCloseOrder.CurrentBuySell = ((int)EBuySell.EBuy).ToString("d");
                }
                vCloseOrder.MaxCloseQty = (int)holdQty;
                // The single entry, keyed by commodity ID, describes the chosen hold.
                vCloseOrder.CloseCommodityInfoList.Add(commodityID, closeVO);

                // Modal: the refresh below runs only after the close dialog has been dismissed.
                vCloseOrder.ShowDialog();
                if (vCloseOrder.IsCloseButtonOKOrCancel)
                {
                    // Members also refresh the funds view; all identities then refresh the info
                    // label, flags, holdings and tab data.
                    if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Member)
                    {
                        QueryFirmFunds();
                    }
                    QueryFirmInfoLable();
                    UpdateRefreshFlag();
                    this.QueryMuchHold();
                    TabSelectMuch(null);
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("合同明细平仓出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 撤销止损价：止损价置0，止盈价不变
        /// </summary>
        private void WithdrawLossPrice()
        {
            WithdrawLossProfit(true);
        }

        /// <summary>
        /// 撤销止盈价：止盈价置0，止损价不变
        /// </summary>
        private void WithdrawProfitPrice()
        {
            WithdrawLossProfit(false);
        }

        /// <summary>
        /// 重新设置指定合同的止损止盈价，被撤销的一方置0
        /// </summary>
        private void WithdrawLossProfit(bool isLoss)
        {
            try
            {
                DataGridViewRow row = GetSelectHoldDetailRow();
                if (row == null)
                {
                    return;
                }
                string commodityID = row.Cells["CommodityID"].Value.ToString();
                string text = ReaderResourceObject.GetResourceString(isLoss ? "WithdrawLossPrice" : "WithdrawProfitPrice");
                // Nothing is sent unless the user confirms with OK.
                if (MyMessageBox.Show(text + "？", ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OKCancel, (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon")) != DialogResult.OK)
                {
                    return;
                }
                SetLossProfitConditionVO condition = new SetLossProfitConditionVO();
                condition.CommodityID = commodityID;
                condition.BuySellType = ConvertType.StrToShort(row.Cells["BuySell"].Value.ToString());
                condition.HoldingID = ConvertType.StrToLong(row.Cells["HoldID"].Value.ToString());
                // Both prices are resent and only the withdrawn one becomes 0. For stop-loss 9.8
                // and take-profit 11.2, withdrawing the loss sends 0 and 11.2, so the take-profit
                // stays in place.
                condition.StopLossPrice = isLoss ? 0 : ConvertType.StrToDouble(row.Cells["StopLossPrice"].Value.ToString());
                condition.StopProfitPrice = isLoss ? ConvertType.StrToDouble(row.Cells["StopProfitPrice"].Value.ToString()) : 0;
                SetLossProfitService service = new SetLossProfitService();
                // SendToUI makes WithdrawLossProfitMessage run on the UI thread when the service
                // answers.
                service.SetLossProfitByAsync(condition, SendToUI(WithdrawLossProfitMessage));
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("撤销止损止盈出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 显示撤销结果，成功后刷新合同明细
        /// </summary>
        private void WithdrawLossProfitMessage(object o)
        {
            // Anything that is not a SetLossProfitResponseVO, null included, is ignored without a
            // message.
            SetLossProfitResponseVO response = o as SetLossProfitResponseVO;
            if (response == null)
            {
                return;
            }
            if (response.Result.RetCode >= 0)
            {
                MyMessageBox.Show(ReaderResourceObject.GetResourceString("ModifyResult"), ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
                // 0 marks hold detail for a forced query (see QueryMuchHoldDetailF2) before
                // TabSelect refreshes the visible tab.
                refreshHoldDetailInfo = 0;
                UpdateRefreshFlag();
                TabSelect(null);
            }
            else
            {
                MyMessageBox.Show(response.Result.RetMessage, ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon"));
            }
        }

        /// <summary>
        /// 对指定合同申请交收
        /// </summary>
        private void DeliveryApply()
        {
            try
            {
                DataGridViewRow row = GetSelectHoldDetailRow();
                if (row == null)
                {
                    return;
                }
                DeliveryApplyForm form = new DeliveryApplyForm(this);
                form.HoldID = ConvertType.StrToLong(row.Cells["HoldID"].Value.ToString());
                form.BuySell = ConvertType.StrToLong(row.Cells["BuySell"].Value.ToString());
                form.CommodityID = row.Cells["CommodityID"].Value.ToString();
                form.CommodityName = row.Cells["CommodityName"].Value.ToString();
                form.HoldQty = ConvertType.StrToLong(row.Cells["CurHoldQuantity"].Value.ToString());
                // The delivery form starts with the buy quantity equal to the full hold quantity.
                form.BuyQty = form.HoldQty;
                form.BuyPrice = ConvertType.StrToDouble(row.Cells["HoldPrice"].Value.ToString());
                form.DailyPremium = ConvertType.StrToDouble(row.Cells["DayPremium"].Value.ToString());
                form.ShowDialog();
                if (form.IsButtonOkOrCancel)
                {
                    QueryFirmInfoLable();
                    // Same refresh pattern as after a withdrawal, plus the info label: flag a
                    // forced hold-detail query, then refresh the tabs.
                    refreshHoldDetailInfo = 0;
                    UpdateRefreshFlag();
                    TabSelectMuch(null);
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("交收申请出错，错误原因：" + ex.Message);
            }
        }

        #endregion

        #region F4成交查询

        /// <summary>
        /// 交易后强制查询成交：成交查询本身就取上次之后的全部成交，与 QueryTrade 相同
        /// </summary>
        private void QueryMuchTrade()
        {
            QueryTrade();
        }

        /// <summary>
        /// 查询成交
        /// </summary>
        private void QueryTrade()
        {
            if (tradeQueryService == null)
            {
                tradeQueryService = new TradeQueryService();
            }
            QueryByAsync(tradeQueryService.QueryTradeByAsync, FillTrade, "查询成交数据出错，错误原因：");
        }

        /// <summary>
        /// 填充成交DataGridView，按当前筛选条件过滤，成交时间倒序
        /// </summary>
        public void FillTrade(object o)
        {
            if (o == null)
            {
                return;
            }
            try
            {
                List<TradeInfoCollectionVO> tradeList = (List<TradeInfoCollectionVO>)o;
                // An empty list leaves the grid showing its previous data.
                if (tradeList.Count > 0)
                {
                    tradeDataSet = GetTradeDataSet(tradeList, dictTradeColumnInfo);
                    if (tradeDataSet != null)
                    {
                        // Rows are filtered by GetTradeSql and sorted by TradeTime descending; the
                        // returned table's DefaultView gets the total row and is bound to the
                        // grid.
                        DataTable dt = DataTableSort(tradeDataSet.Tables["TradeTable"], GetTradeSql(), "TradeTime", "Desc");
                        DataViewAddTradeSumF4(dt.DefaultView);
                        dgvTradeF4.DataSource = dt.DefaultView;
                    }
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("填充成交datagridview出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 成交DataSet，列由配置决定
        /// </summary>
        private DataSet GetTradeDataSet(List<TradeInfoCollectionVO> tradeList, Dictionary<string, ColItemInfoVO> dictColumnInfo)
        {
            DataSet dataSet = new DataSet();
            DataTable table = new DataTable("TradeTable");
            try
            {
                foreach (KeyValuePair<string, ColItemInfoVO> kv in dictColumnInfo)
                {
                    // Column types come from the configured DataType, so the values SetCell writes
                    // must convert to them.
                    table.Columns.Add(new DataColumn(kv.Key, DataGridViewHandle.GetColumnType(kv.Value.DataType)));
                }
                dataSet.Tables.Add(table);
                Dictionary<string, CommodityCollectionVO> dictCommodity = CommodityCollectionHandle.GetCommodityCollection();
                foreach (TradeInfoCollectionVO model in tradeList)
                {
                    DataRow dr = table.NewRow();
                    // SetCell skips any field whose column the configuration leaves out, so one
                    // mapping serves every column layout.
                    SetCell(dr, "TradeNo", model.TradeNO);
                    SetCell(dr, "OrderNo", model.OrderNO);
                    SetCell(dr, "HoldNo", model.HoldNO);
                    SetCell(dr, "TradeTime", model.TradeTime);
                    SetCell(dr, "CommodityID", model.CommodityID);
                    // "--" stands in for a commodity missing from the commodity table.
                    SetCell(dr, "CommodityName", dictCommodity != null && dictCommodity.ContainsKey(model.CommodityID) ? dictCommodity[model.CommodityID].CommodityName : "--");
                    SetCell(dr, "BuySellText", ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", model.BuySell)));
                    // Raw codes are stored next to the display text because GetTradeSql filters on
                    // BuySellVal and OrderTypeVal.
                    SetCell(dr, "BuySellVal", model.BuySell.ToString());
                    SetCell(dr, "OpenClose", ReaderResourceObject.GetResourceString(string.Format("OrderType{0}", model.OrderType)));
                    SetCell(dr, "OrderTypeVal", model.OrderType.ToString());
                    SetCell(dr, "OpenPrice", model.OpenPrice);
                    SetCell(dr, "TradePrice", model.TradePrice);
                    SetCell(dr, "TradeQuantity", model.TradeQuantity);
                    SetCell(dr, "ClosePL", model.ClosePL);
                    SetCell(dr, "TradeFee", model.TradeFee);
                    SetCell(dr, "HoldingPrice", model.HoldingPrice);
                    SetCell(dr, "OpenTime", model.OpenTime);
                    SetCell(dr, "TradeOperateType", model.TradeOperateType.ToString());
                    SetCell(dr, "TradetTargetID", model.TradetTargetID);
                    table.Rows.Add(dr);
                }
                return dataSet;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("获取F4成交dataset出错，错误原因：" + ex.Message);
                // On failure null is returned and FillTrade leaves the grid as it was.
                return null;
            }
        }

        /// <summary>
        /// 列已配置时写入单元格
        /// </summary>
        private static void SetCell(DataRow dr, string columnName, object value)
        {
            if (dr.Table.Columns.Contains(columnName))
            {
                dr[columnName] = value;
            }
        }

        /// <summary>
        /// 成交筛选条件：下拉框序号即代码值（0为全部）
        /// </summary>
        private string GetTradeSql()
        {
            // "1=1" lets every later condition start with "and".
            string sqlStr = " 1=1 ";
            if (cboCommodityNameF4.SelectedIndex > 0)
            {
                // Single quotes are doubled so a commodity name containing a quote keeps the
                // filter expression valid.
                sqlStr += " and CommodityName = '" + cboCommodityNameF4.Text.Replace("'", "''") + "'";
            }
            if (cboBuySellF4.SelectedIndex > 0)
            {
                // The combo index is used as the code: index 2 yields BuySellVal = '2'. Index 0
                // means all and adds nothing.
                sqlStr += " and BuySellVal ='" + cboBuySellF4.SelectedIndex + "' ";
            }
            if (cboOpenCloseF4.SelectedIndex > 0)
            {
                sqlStr += " and OrderTypeVal = '" + cboOpenCloseF4.SelectedIndex + "'";
            }
            return sqlStr;
        }

        /// <summary>
        /// 在成交数据视图中添加合计行
        /// </summary>
        private void DataViewAddTradeSumF4(DataView dataView)
        {
            try
            {
                // Old total rows are removed walking backwards, so a deletion never shifts rows
                // that are still to be checked.
                for (int j = dataView.Count - 1; j >= 0; j--)
                {
                    if (dataView[j].Row["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(j);
                    }
                }
                // A total row is added only when more than one data row remains.
                if (dataView.Count > 1)
                {
                    dataView.AllowNew = true;
                    long qtySum = 0;
                    double closePLSum = 0;
                    double feeSum = 0;
                    if (!dataView.Table.Columns.Contains("AutoID"))
                    {
                        // AutoID only orders the total row: data rows leave it null and the total
                        // gets 100000. Nulls sort first, so sorting by AutoID ASC keeps the total
                        // last.
                        dataView.Table.Columns.Add(new DataColumn("AutoID", typeof(int)));
                    }
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        // Direct casts require TradeQuantity to be long and ClosePL and TradeFee
                        // to be double in the configured types; a mismatch throws and is logged,
                        // and no total is added.
                        qtySum += (long)dataView[i].Row["TradeQuantity"];
                        closePLSum += (double)dataView[i].Row["ClosePL"];
                        feeSum += (double)dataView[i].Row["TradeFee"];
                    }
                    DataRowView dr = dataView.AddNew();
                    dr["CommodityName"] = ReaderResourceObject.TOTAL;
                    // Count already includes the new row, so subtracting one gives the number of
                    // trades: 5 trades show as 5.
                    dr["BuySellText"] = string.Format(ReaderResourceObject.TOTALNUM, dataView.Count - 1);
                    dr["TradeQuantity"] = qtySum;
                    dr["ClosePL"] = closePLSum;
                    dr["TradeFee"] = feeSum;
                    dr["AutoID"] = 100000;
                    // MappingType.Hidden marks AutoID as an internal column in the table's XML
                    // mapping.
                    dataView.Table.Columns["AutoID"].ColumnMapping = MappingType.Hidden;
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("添加F4成交合计行出错" + ex.Message);
            }
        }

        private void SaveTradePlot_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.SaveDataGridViewPlot(tradeIniFile, "ReactTradeF4", dictTradeColumnInfo, dgvTradeF4);
        }

        private void TradeExport_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.DataGridViewToExcel(dgvTradeF4);
        }

        private void btnQueryF4_Click(object sender, EventArgs e)
        {
            TabSelect(Config.ButtonRefreshTime);
        }

        private void btnResetF4_Click(object sender, EventArgs e)
        {
            cboCommodityNameF4.SelectedIndex = 0;
            cboBuySellF4.SelectedIndex = 0;
            cboOpenCloseF4.SelectedIndex = 0;
        }

        /// <summary>
        /// 成交表头排序，合计行保持在最后
        /// </summary>
        private void dgvTradeF4_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvTradeF4.DataSource == null || e.ColumnIndex < 0)
            {
                return;
            }
            DataView dataView = (DataView)dgvTradeF4.DataSource;
            try
            {
                // Sorting by AutoID first pins the total row to the end, and initSort picks the
                // direction. If AutoID does not exist because no total row was ever added, this
                // throws and the clicked column alone is used.
                dataView.Sort = " AutoID ASC, " + dgvTradeF4.Columns[e.ColumnIndex].Name + initSort;
            }
            catch (Exception)
            {
                dataView.Sort = " " + dgvTradeF4.Columns[e.ColumnIndex].Name + initSort;
            }
            finally
            {
                // The direction flips on every header click, whichever column is clicked.
                initSort = initSort == " ASC " ? " Desc " : " ASC ";
            }
        }

        #endregion

        #region 报价牌

        /// <summary>
        /// 报价牌的买卖按钮和右键菜单：按商品和方向（true 为卖价一侧）组成下单信息，交给 HQCtrlEvent
        /// </summary>
        private void TradeCtrlEvent(ReactEnum.ETradeMenu tradeMenu, string commodityID, bool buySell)
        {
            try
            {
                OrderShowInfo orderInfo = new OrderShowInfo();
                orderInfo.commodityID = commodityID;
                orderInfo.tradeType = ReaderResourceObject.GetResourceString("TraderType1");
                // true (the sell-price side) uses HQBuySell2 and false uses HQBuySell1; the trade
                // type is always TraderType1.
                orderInfo.buySell = ReaderResourceObject.GetResourceString(buySell ? "HQBuySell2" : "HQBuySell1");
                Dictionary<string, CommodityCollectionVO> commodityCollection = CommodityCollectionHandle.GetCommodityCollection();
                if (commodityCollection != null && commodityCollection.ContainsKey(commodityID))
                {
                    orderInfo.commodityName = commodityCollection[commodityID].CommodityName;
                    orderInfo.IsPartTradeS = commodityCollection[commodityID].IsPartTradeS.ToString();
                    orderInfo.IsPartTradeZ = commodityCollection[commodityID].IsPartTradeZ.ToString();
                }
                // The counterparty ID comes from the first especial member when the list has one.
                List<EspecialMemberCollectionVO> especialMemberList = EspecialMemberCollectionHandle.GetEspecialMemberCollection();
                if (especialMemberList != null && especialMemberList.Count > 0)
                {
                    orderInfo.otherID = especialMemberList[0].EspecialMemberID;
                }
                HQCtrlEvent(tradeMenu, commodityID, buySell, orderInfo);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("报价牌下单出错，错误原因：" + ex.Message);
            }
        }

        #endregion

        #region 异步查询

        /// <summary>
        /// 服务的回调在非UI线程上调用：经 SynchronizationContext 交给界面线程上的 fill 处理结果
        /// </summary>
        private WaitCallback SendToUI(SendOrPostCallback fill)
        {
            // Send blocks the service's calling thread until fill has finished on the UI thread.
            return o => synchronizationContest.Send(fill, o);
        }

        /// <summary>
        /// 发出异步查询 query，结果在界面线程上交给 fill；发出查询出错时记日志（errorMessage 后接错误原因）
        /// </summary>
        private void QueryByAsync(Action<WaitCallback> query, SendOrPostCallback fill, string errorMessage)
        {
            try
            {
                // Only errors thrown while starting the query are caught here; errors inside fill
                // are handled by each Fill method.
                query(SendToUI(fill));
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(errorMessage + ex.Message);
            }
        }

        #endregion

        #region F9交收申请数据

        /// <summary>
        /// 交收申请DataSet，列由配置决定
        /// </summary>
        private DataSet GetDeliveryDataSet(List<DeliveryApplyCollectionVO> deliveryApplyList)
        {
            DataSet dataSet = new DataSet();
            DataTable table = new DataTable("DeliveryApplyTable");
            try
            {
                // Columns follow the F9 configuration; SetCell below skips fields the
                // configuration leaves out.
                foreach (KeyValuePair<string, ColItemInfoVO> kv in dictDeliveryApplyColumnInfoF9)
                {
                    table.Columns.Add(new DataColumn(kv.Key, DataGridViewHandle.GetColumnType(kv.Value.DataType)));
                }
                dataSet.Tables.Add(table);
                Dictionary<string, CommodityCollectionVO> dictCommodity = CommodityCollectionHandle.GetCommodityCollection();
                foreach (DeliveryApplyCollectionVO model in deliveryApplyList)
                {
                    DataRow dr = table.NewRow();
                    SetCell(dr, "ApplyID", model.ApplyID);
                    SetCell(dr, "CommodityID", model.CommodityID);
                    SetCell(dr, "CommodityName", dictCommodity != null && dictCommodity.ContainsKey(model.CommodityID) ? dictCommodity[model.CommodityID].CommodityName : "--");
                    SetCell(dr, "BuySellText", ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", model.BuySell)));
                    SetCell(dr, "HoldID", model.HoldID);
                    SetCell(dr, "DeliveryPrice", model.DeliveryPrice);
                    SetCell(dr, "DeliveryQty", model.DeliveryQty);
                    SetCell(dr, "Loan", model.Loan);
                    SetCell(dr, "Fee", model.Fee);
                    SetCell(dr, "LateFee", model.LateFee);
                    SetCell(dr, "Tax", model.Tax);
                    SetCell(dr, "DeliveryMargin", model.DeliveryMargin);
                    SetCell(dr, "TradeMemberID", model.TradeMemberID);
                    SetCell(dr, "ApplyTime", model.ApplyTime);
                    // Settlement type and delivery state codes are shown as text through the
                    // resource keys SettlementType{n} and DeliveryState{n}.
                    SetCell(dr, "SettlementType", ReaderResourceObject.GetResourceString(string.Format("SettlementType{0}", model.SettlementType)));
                    SetCell(dr, "DeliveryState", ReaderResourceObject.GetResourceString(string.Format("DeliveryState{0}", model.DeliveryState)));
                    table.Rows.Add(dr);
                }
                return dataSet;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("获取F9交收申请dataset出错，错误原因：" + ex.Message);
                return null;
            }
        }

        #endregion
    }
}
