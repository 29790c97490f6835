/*
 * Builds and refreshes two grids of the trading main form: per-commodity member funds (F2) and
 * delivery applications (F9). Column layouts come from INI files. Data arrives through
 * asynchronous query services, and their callbacks marshal onto the UI context with
 * synchronizationContest.Send. There the data is shaped into DataTables with one row per commodity
 * in the commodity collection that has a matching record, and the table is bound to the grid.
 * After member funds are bound or refreshed, the floating P/L cells are recomputed from a snapshot
 * of hold details and customer orders, unless the system status is after-handling or connection
 * down; the shared flag updateMemberFundPriceflag makes overlapping recomputes return early. The
 * F9 part also builds a context menu for column visibility, saving the layout and Excel export.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using ReactProtocol.Zenvovel.VO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService;
using ReactService.Enum;
using ReactService.Handle;
using ReactService.Service;
using ReactTradeView.Library;
using ReactTradeView.VO;
using SYSCommon.Enum;
using SYSCommon.Library;
using UtilFile.INI;

namespace ReactTradeView
{
    /// <summary>
    /// 主界面对象
    /// </summary>
    public partial class MainForm : Form
    {
        #region F2-会员资金
        private void dgvCustomerHold_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) { }

        /// <summary>
        /// 获取客户合同信息，用于会员资金显示
        /// </summary>
        /// <returns></returns>
        private DataSet GetCustomerOrderDataSet(List<CustomerOrderCollectionVO> customerOrderList)
        {
            // The DataSet is created before the try, so the early return for a missing commodity
            // collection still hands back a table with columns but no rows; an exception instead
            // yields null.
            DataSet dataSet = new DataSet();            
            DataTable dataTable = new DataTable("CustomerOrderTable");
            try
            {

                //初始化持仓合同列表
                foreach (KeyValuePair<String, ColItemInfoVO> keyValuePair in dictCustomerOrderColumnInfoF2)
                {
                    // Column names, order and types follow dictCustomerOrderColumnInfoF2, so the
                    // table mirrors the configured grid layout; the configured data type of each
                    // entry is mapped to a CLR type for the column.
                    Type dataType = DataGridViewHandle.GetColumnType(keyValuePair.Value.DataType);
                    DataColumn dataColumn = new DataColumn(keyValuePair.Key, dataType);
                    dataTable.Columns.Add(dataColumn);
                }
                dataSet.Tables.Add(dataTable);

                //取得品种集合
                Dictionary<String, CommodityCollectionVO> dictCommodity = ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                // With no commodity collection there is nothing to match against, so the table is
                // returned empty rather than null.
                if (dictCommodity == null)
                {
                    return dataSet;
                }

                // Rows come out in the commodity collection's enumeration order, not in
                // customerOrderList order; a commodity appears only when some order carries its
                // ID, and only the first matching order is used, so later duplicates in the list
                // are ignored.
                foreach (KeyValuePair<String, CommodityCollectionVO> keyItem in dictCommodity)
                {
                    DataRow dataRow = dataTable.NewRow();

                    //标记品种是否存在持仓，如果不存在则不显示
                    bool flag = false;

                    CustomerOrderCollectionVO modelCutomerOrder = null;
                    // The field copies below all read modelCutomerOrder, which only this block
                    // assigns.
                    if (dataTable.Columns.Contains("CommodityID"))
                    {
                        // Linear scan per commodity: 20 commodities against 50 orders cost up to
                        // 1000 ID comparisons per build.
                        for (int i = 0; i < customerOrderList.Count; i++)
                        {
                            if (keyItem.Key == customerOrderList[i].CommodityID)
                            {
                                modelCutomerOrder = customerOrderList[i];
                                flag = true;
                                break;
                            }
                        }
                        //不存在持仓跳出
                        if (!flag)
                        {
                            continue;
                        }

                        dataRow["CommodityID"] = modelCutomerOrder.CommodityID;
                    }
                    //品种名称
                    if (dataTable.Columns.Contains("CommodityName"))
                    {
                        // The row's commodity ID equals the current collection key, so the lookup
                        // normally succeeds; "--" is the placeholder otherwise.
                        if (dictCommodity != null
                           && dictCommodity.ContainsKey(modelCutomerOrder.CommodityID))
                        {
                            dataRow["CommodityName"] = dictCommodity[modelCutomerOrder.CommodityID].CommodityName;
                        }
                        else
                        {
                            dataRow["CommodityName"] = "--";
                        }
                    }
                    //多头平均价
                    if (dataTable.Columns.Contains("BuyAvgPricepHoldPrice"))
                    {
                        // Each value is copied only when its column is configured, so removing a
                        // key from the INI file drops that field without error.
                        dataRow["BuyAvgPricepHoldPrice"] = modelCutomerOrder.BuyAvgPricepHoldPrice;
                    }
                    //多头持量
                    if (dataTable.Columns.Contains("BuyHoldAmount"))
                    {
                        dataRow["BuyHoldAmount"] = modelCutomerOrder.BuyHoldAmount;
                    }
                    //多头持仓量
                    if (dataTable.Columns.Contains("BuyQuantity"))
                    {
                        dataRow["BuyQuantity"] = modelCutomerOrder.BuyQuantity;
                    }
                    //多头浮动盈亏
                    if (dataTable.Columns.Contains("BuyProfitLoss"))
                    {
                        dataRow["BuyProfitLoss"] = modelCutomerOrder.BuyProfitLoss;
                    }
                    //空头平均价
                    if (dataTable.Columns.Contains("SellAverageHoldPrice"))
                    {
                        dataRow["SellAverageHoldPrice"] = modelCutomerOrder.SellAverageHoldPrice;
                    }
                    //空头持量
                    if (dataTable.Columns.Contains("SellHolDAmount"))
                    {
                        dataRow["SellHolDAmount"] = modelCutomerOrder.SellHolDAmount;
                    }
                    //空头持仓量
                    if (dataTable.Columns.Contains("SellQuantity"))
                    {
                        dataRow["SellQuantity"] = modelCutomerOrder.SellQuantity;
                    }
                    //空头浮动盈亏
                    if (dataTable.Columns.Contains("SellProfitLoss"))
                    {
                        dataRow["SellProfitLoss"] = modelCutomerOrder.SellProfitLoss;
                    }
                    //净头寸
                    if (dataTable.Columns.Contains("JingTouCun"))
                    {
                        dataRow["JingTouCun"] = modelCutomerOrder.JingTouCun;
                    }
                    //总浮动盈亏
                    if (dataTable.Columns.Contains("ProfitLoss"))
                    {
                        dataRow["ProfitLoss"] = modelCutomerOrder.ProfitLoss;
                    }

                    // NewRow alone does not attach a row to the table, so commodities skipped by
                    // continue leave nothing behind.
                    dataTable.Rows.Add(dataRow);
                }
                return dataSet;

            }
            catch (Exception e)
            {
                // The partially filled table is discarded; callers receive null and must check for
                // it.
                ReactMemoryData.GetInstance().ReactLogger.Error("整理客户合同数据的集合出错：" + e.Message);
                return null;
            }
        }
        /// <summary>
        /// 初始化会员资金列信息
        /// </summary>
        private void InitFirmFundsInfoF2()
        {
            // The INI path is resolved against the application base directory, not the working
            // directory, e.g. <base>ReactModule/Config/ReactItems/MemberFundF2.ini.
            firmFundsIniFileF2 = new IniFile(
                String.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "ReactModule/Config/ReactItems/", "MemberFundF2.ini"));
            //读取会员资金列配置文件
            Dictionary<String, String> dictFirmFundsInfosF2 = firmFundsIniFileF2.GetAllKeyValue("MemberFundF2");
            // dictFirmFundsColumnInfoF2 set here is also the column source for
            // GetCustomerFundsDataSet, so this must run before member-fund data is filled; the
            // same dictionary configures dgvMemberFund's columns.
            dictFirmFundsColumnInfoF2 = DataGridViewHandle.GetDataGridViewColumnInfo(dictFirmFundsInfosF2);
            DataGridViewHandle.InitDataGridViewColumn(dgvMemberFund, dictFirmFundsColumnInfoF2);
        }

        /// <summary>
        /// 查询客户资金余额
        /// </summary>
        private void QueryCustomerFundsF2()
        {
            // The service is created once and reused; AddCustomerFundsF2 shares the same
            // firmHoldSumQueryServiceF2 field. Only exceptions thrown while starting the query are
            // caught here, and results arrive later through the callback.
            WaitCallback waitCallback = new WaitCallback(FillQueryCustomerFundsCallbackF2);
            if (firmHoldSumQueryServiceF2 == null)
            {
                firmHoldSumQueryServiceF2 = new FirmHoldSumQueryService();
            }

            try
            {
                firmHoldSumQueryServiceF2.QueryFirmHoldSumByAsync(waitCallback);
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询会员资金出错，错误原因：" + e.Message);
            }
        }
        private void FillQueryCustomerFundsCallbackF2(object o)
        {
        }
        /// <summary>
        /// 自动更新客户资金
        /// 首先更新浮动盈亏,如有变化时
        /// 再获取会员合同集合
        /// 品种昨结算价和最新价不为0时,重新计算浮动盈亏,防止系统行情来得晚
        /// </summary>
        private void AddCustomerFundsF2()
        {
            // updateMemberFundPriceflag is shared with FillCustomerFunds,
            // UpdateMemberFundsDataGrid and UpdateMemberFunds; while it is set, this call is
            // dropped rather than queued.
            if (updateMemberFundPriceflag)
            {
                return;
            }
            updateMemberFundPriceflag = true;

            // The callback marshals the result to FillCustomerFunds, which rebuilds and rebinds
            // the whole member-fund table.
            WaitCallback waitCallback = new WaitCallback(FillCustomerFundsCallbackF2);
            if (firmHoldSumQueryServiceF2 == null)
            {
                firmHoldSumQueryServiceF2 = new FirmHoldSumQueryService();
            }

            try
            {
                firmHoldSumQueryServiceF2.QueryFirmHoldSumByAsync(waitCallback);
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询会员资金出错，错误原因：" + e.Message);
            }
            finally
            {
                // The flag is cleared as soon as the asynchronous request has been issued or has
                // failed to start, so it covers only the call to QueryFirmHoldSumByAsync, not the
                // wait for its callback.
                updateMemberFundPriceflag = false;
            }
        }
        /// <summary>
        /// 客户资金自动刷新上下文线程安全
        /// </summary>
        /// <param name="o"></param>
        private void FillCustomerFundsCallbackF2(object o)
        {
            // Send runs FillCustomerFunds synchronously on the captured UI context, blocking the
            // worker thread until the grid is updated; WinForms controls may only be touched on
            // their own thread.
            SendOrPostCallback d = new SendOrPostCallback(FillCustomerFunds);
            synchronizationContest.Send(d, o);
        }
        /// <summary>
        /// Receives the query result as object; null keeps the current grid, and a payload that is
        /// not a List&lt;FirmHoldSumCollectionVO&gt; fails the cast and is only logged.
        /// </summary>
        private void FillCustomerFunds(object o)
        {
            if (o == null)
            {
                return;
            }

            try
            {
                List<FirmHoldSumCollectionVO> lstFirmHoldSum = (List<FirmHoldSumCollectionVO>)o;
                // firmFundsDataSetF2 is replaced wholesale, so a null from GetCustomerFundsDataSet
                // leaves the field null while the grid keeps its previous source.
                firmFundsDataSetF2 = GetCustomerFundsDataSet(lstFirmHoldSum);

                if (firmFundsDataSetF2 != null)
                {

                    //绑定数据到DataGrideView
                    DataView dataView = new DataView(firmFundsDataSetF2.Tables["FirmHoldSumTable"]);
                    // The grid is bound to the underlying table itself, not to the DataView
                    // created on the line above.
                    this.dgvMemberFund.DataSource = dataView.Table;
                    //更新完毕
                    updateMemberFundPriceflag = false;

                    // After end-of-day handling or while the connection is down, the server values
                    // just bound are left unchanged; otherwise UpdateMemberFunds recomputes the
                    // floating P/L columns locally. The flag must be cleared first, since
                    // UpdateMemberFunds returns at once while it is set.
                    if (ReactMemoryData.GetInstance().CurSystemStatus == ESystemStatus.DEALDOT_AFTERHANDLE ||
                        ReactMemoryData.GetInstance().CurSystemStatus == ESystemStatus.REACTCONNECT_DOWN)
                    {
                        return;
                    }
                    else
                    {                        
                        //更新会员资金
                        UpdateMemberFunds(null);
                    }


                }
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("填充F2会员资金datagridview出错，错误原因：" + e.Message);
            }
        }
        /// <summary>
        /// 根据缓存中的数据更新显示中的会员资金数据
        /// </summary>
        private void UpdateMemberFundsDataGrid()
        {
            try
            {
                // An empty grid has no commodity IDs to look up.
                if (this.dgvMemberFund.RowCount == 0)
                {
                    return;
                }

                // Cached totals are keyed by commodity ID; rows whose ID is not in the cache keep
                // their current values.
                Dictionary<String, FirmHoldSumCollectionVO> dictFirmHoldSum =
                     FirmHoldSumCollectionHandle.GetFirmHoldSumCollection();

                if (dictFirmHoldSum == null)
                {
                    return;
                }
                int iRowCount = this.dgvMemberFund.RowCount;
                for (int rowIndex = 0; rowIndex < iRowCount; rowIndex++)
                {
                    // A null CommodityID cell throws here, and the catch below logs the error and
                    // abandons the remaining rows.
                    String commodityIDText = this.dgvMemberFund.Rows[rowIndex].Cells["CommodityID"].Value.ToString();
                    if (dictFirmHoldSum.ContainsKey(commodityIDText))
                    {
                        // Only the seven fund cells are overwritten; CommodityID and CommodityName
                        // stay as bound.
                        this.dgvMemberFund.Rows[rowIndex].Cells["MaxHolding"].Value = dictFirmHoldSum[commodityIDText].MaxHolding;
                        this.dgvMemberFund.Rows[rowIndex].Cells["MemberJingTouCun"].Value = dictFirmHoldSum[commodityIDText].MemberJingTouCun;
                        this.dgvMemberFund.Rows[rowIndex].Cells["CustomerJingTouCun"].Value = dictFirmHoldSum[commodityIDText].CustomerJingTouCun;
                        this.dgvMemberFund.Rows[rowIndex].Cells["DuiChongJingTouCun"].Value = dictFirmHoldSum[commodityIDText].DuiChongJingTouCun;

                        this.dgvMemberFund.Rows[rowIndex].Cells["HoldingNetFloating"].Value = dictFirmHoldSum[commodityIDText].HoldingNetFloating;
                        this.dgvMemberFund.Rows[rowIndex].Cells["CustomerTradeFloating"].Value = dictFirmHoldSum[commodityIDText].CustomerTradeFloating;
                        this.dgvMemberFund.Rows[rowIndex].Cells["DuiChongFloating"].Value = dictFirmHoldSum[commodityIDText].DuiChongFloating; ;
                    }
                }
                    
                // Cleared before calling UpdateMemberFunds, which would otherwise return
                // immediately.
                updateMemberFundPriceflag = false;

                if (ReactMemoryData.GetInstance().CurSystemStatus == ESystemStatus.DEALDOT_AFTERHANDLE ||
                    ReactMemoryData.GetInstance().CurSystemStatus == ESystemStatus.REACTCONNECT_DOWN)
                {
                    return;
                }
                else
                {
                    //更新会员资金
                    UpdateMemberFunds(null);
                }
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("更新会员资金DataGrideView出错，错误原因：" + e.Message);
            }
        }

        /// <summary>
        /// Lets a worker thread trigger UpdateMemberFunds; Send runs it on the UI context and waits
        /// until it finishes.
        /// </summary>
        private void UpdateMemberFundsCallback(object o)
        {
            SendOrPostCallback d = new SendOrPostCallback(UpdateMemberFunds);
            
            synchronizationContest.Send(d, o);
        }
        /// <summary>
        /// 更新会员资金
        /// 首先更新会员资金数据缓存
        /// 再更新datagridview使用数据
        /// 最后更新会员资金dataTable
        /// </summary>
        private void UpdateMemberFunds(object o)
        {
            try
            {
                //更新资金进行重复检查
                if (updateMemberFundPriceflag)
                {
                    return;
                }
                // Set before any work, so a nested or concurrent call returns at the check above;
                // the finally block clears it on every exit path, including the early returns.
                updateMemberFundPriceflag = true;

                DataTable dtHoldDetail = null;
                //获取临时持仓合同DataTable片断
                //如果持仓合同为空，跳出
                lock (lockHoldDetailTable)
                {
                    if (holdDetailDataSetF2 != null)
                    {
                        // The hold-detail table is copied under lockHoldDetailTable so the Select
                        // and Compute calls below run on a stable snapshot without holding the
                        // lock during the per-row work.
                        dtHoldDetail = holdDetailDataSetF2.Tables["HoldDetailTable"].Copy();
                    }
                }
                if (dtHoldDetail == null)
                {
                    updateMemberFundPriceflag = false;
                    return;
                }
                Hashtable htCustomerOrderTemp = null;
                // The customer-order hashtable is cloned under its own lock; Hashtable.Clone is
                // shallow, so the values read later are the same objects the shared table held at
                // that moment.
                lock (htCustomerOrder)
                {
                    htCustomerOrderTemp = (Hashtable)htCustomerOrder.Clone();
                }

                // With no rows bound there is nothing to recompute; the finally block still resets
                // the flag.
                if (this.dgvMemberFund.RowCount == 0)
                {
                    return;
                }
                //更新客户资金到最新值
                //计算各品种的客户资金浮动盈亏,品种多空合并

                for (int rowIndex = 0; rowIndex < this.dgvMemberFund.RowCount; rowIndex++)
                {
                    //品种ID
                    String commodityIDText = this.dgvMemberFund.Rows[rowIndex].Cells["CommodityID"].Value.ToString();
                    long customerJingTouCun = 0;//客户净头寸
                    double customerFloatingPL = 0;//客户浮动盈亏
                    long duiChongJingTouCun = 0;//对冲查看净头寸
                    double duiChongFloatingPL = 0;//对冲查看浮动盈亏
                    long hMJingTouCun = 0;//会员净头寸
                    double holdingFloatingPL = 0;//会员浮动盈亏

                    // These parse the values currently shown, and TryParse yields 0 for
                    // non-numeric text. Most are recomputed below, but customerFloatingPL keeps
                    // its parsed grid value when the commodity is absent from the order snapshot.
                    long.TryParse(this.dgvMemberFund.Rows[rowIndex].Cells["CustomerJingTouCun"].Value.ToString(), out customerJingTouCun);
                    double.TryParse(this.dgvMemberFund.Rows[rowIndex].Cells["CustomerTradeFloating"].Value.ToString(), out customerFloatingPL);
                    long.TryParse(this.dgvMemberFund.Rows[rowIndex].Cells["DuiChongJingTouCun"].Value.ToString(), out duiChongJingTouCun);
                    double.TryParse(this.dgvMemberFund.Rows[rowIndex].Cells["DuiChongFloating"].Value.ToString(), out duiChongFloatingPL);
                    long.TryParse(this.dgvMemberFund.Rows[rowIndex].Cells["MemberJingTouCun"].Value.ToString(), out hMJingTouCun);
                    double.TryParse(this.dgvMemberFund.Rows[rowIndex].Cells["HoldingNetFloating"].Value.ToString(), out holdingFloatingPL);

                    // Single quotes are doubled so an ID cannot end the string literal in the
                    // DataTable filter expression, e.g. A'1 becomes CommodityID='A''1'.
                    String commodityIDFilter = commodityIDText.Replace("'", "''");
                    //多头合同
                    String strFilterBuy = String.Format(" CommodityID='{0}' and BuySell='{1}' ",
                                                            commodityIDFilter,
                                                            EBuySell.EBuySell_Buy.ToString("d"));
                    //空头合同
                    String strFilterSell = String.Format(" CommodityID='{0}' and BuySell='{1}' ",
                                                            commodityIDFilter,
                                                            EBuySell.EBuySell_Sell.ToString("d"));


                    //多头客户浮动盈亏
                    double CustomerBuyFloatingPL = 0;
                    // Per-side totals start at 0 for every row, so a side with no contracts
                    // contributes nothing.
                    double CustomerSellFloatingPL = 0;
                    long CustomerBuyJingTouCun = 0;
                    long CustomerSellJingTouCun = 0;
                    // The Select guard skips Compute when a side has no matching contracts,
                    // leaving both sums for that side at 0.
                    if (dtHoldDetail.Select(strFilterBuy).Length > 0)
                    {
                        // Compute returns an object that is converted through its string form;
                        // e.g. two buy contracts with FloatingPL 80.5 and 40 give 120.5, and
                        // CurHoldQuantity 3 and 2 give 5.
                        double.TryParse(dtHoldDetail.Compute("Sum(FloatingPL)", strFilterBuy).ToString(), out CustomerBuyFloatingPL);
                        long.TryParse(dtHoldDetail.Compute("Sum(CurHoldQuantity)", strFilterBuy).ToString(), out CustomerBuyJingTouCun);
                    }
                    if (dtHoldDetail.Select(strFilterSell).Length > 0)
                    {
                        double.TryParse(dtHoldDetail.Compute("Sum(FloatingPL)", strFilterSell).ToString(), out CustomerSellFloatingPL);
                        long.TryParse(dtHoldDetail.Compute("Sum(CurHoldQuantity)", strFilterSell).ToString(), out CustomerSellJingTouCun);
                    }
                    // Both sides are combined: buy P/L 120.5 and sell P/L -30 give
                    // duiChongFloatingPL 90.5; quantities are added without sign, so 5 buy and 4
                    // sell give 9.
                    duiChongFloatingPL = CustomerSellFloatingPL + CustomerBuyFloatingPL;
                    duiChongJingTouCun = CustomerBuyJingTouCun + CustomerSellJingTouCun;


                    if (htCustomerOrderTemp.ContainsKey(commodityIDText))
                    {
                        // The stored per-commodity value is negated, so a stored 40 becomes -40.
                        customerFloatingPL = -Convert.ToDouble(htCustomerOrderTemp[commodityIDText]);
                    }

                    // Member net floating P/L is the sum of the two, e.g. 90.5 + (-40) = 50.5.
                    holdingFloatingPL = duiChongFloatingPL + customerFloatingPL;
                    // The lock only excludes other code that locks the same grid object; cell
                    // writes still happen on the thread running this method.
                    lock (this.dgvMemberFund)
                    {
                        // Values are written as two-decimal strings, e.g. "50.50", which
                        // dgvMemberFund_CellFormatting converts back to choose the sign color.
                        // Only the three floating P/L cells change; the position columns keep
                        // their last bound values.
                        this.dgvMemberFund.Rows[rowIndex].Cells["CustomerTradeFloating"].Value = customerFloatingPL.ToString("F2");
                        this.dgvMemberFund.Rows[rowIndex].Cells["DuiChongFloating"].Value = duiChongFloatingPL.ToString("F2");
                        this.dgvMemberFund.Rows[rowIndex].Cells["HoldingNetFloating"].Value = holdingFloatingPL.ToString("F2");
                    }

                }
                updateMemberFundPriceflag = false;
            }
            catch (Exception e)
            {
                updateMemberFundPriceflag = false;
                ReactMemoryData.GetInstance().ReactLogger.Error("更新会员资金出错，错误原因："
                    + e.Message);
            }
            finally
            {
                updateMemberFundPriceflag = false;
            }
        }
        /// <summary>
        /// 整理会员资金信息
        /// </summary>
        /// <param name="firmHoldSumList"></param>
        /// <returns></returns>
        private DataSet GetCustomerFundsDataSet(List<FirmHoldSumCollectionVO> firmHoldSumList)
        {
            // Same construction as GetCustomerOrderDataSet, but with columns from
            // dictFirmFundsColumnInfoF2 and the table name FirmHoldSumTable, which
            // FillCustomerFunds looks up by that exact name.
            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable("FirmHoldSumTable");
            try
            {
                //初始化会员合同列表
                foreach (KeyValuePair<String, ColItemInfoVO> keyValuePair in dictFirmFundsColumnInfoF2)
                {
                    Type dataType = DataGridViewHandle.GetColumnType(keyValuePair.Value.DataType);
                    DataColumn dataColumn = new DataColumn(keyValuePair.Key, dataType);
                    dataTable.Columns.Add(dataColumn);
                }
                dataSet.Tables.Add(dataTable);

                //取得品种集合
                Dictionary<String, CommodityCollectionVO> dictCommodity = ReactService
                                                                  .Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (dictCommodity == null)
                {
                    return dataSet;
                }

                // Each commodity gets a row only if some FirmHoldSumCollectionVO carries its ID;
                // the first match wins.
                foreach (KeyValuePair<String, CommodityCollectionVO> keyItem in dictCommodity)
                {
                    DataRow dataRow = dataTable.NewRow();

                    //标记品种是否存在持仓，如果不存在则不显示
                     bool flag = false;

                    FirmHoldSumCollectionVO modelFirmHoldSum = null;

                    if (dataTable.Columns.Contains("CommodityID"))
                    {
                        for (int i = 0; i < firmHoldSumList.Count; i++)
                        {
                            if (keyItem.Key == firmHoldSumList[i].CommodityID)
                            {
                                modelFirmHoldSum = firmHoldSumList[i];
                                flag = true;
                                break;
                            }
                        }

                        //不存在持仓跳出
                        if (!flag)
                        {
                            continue;
                        }

                        dataRow["CommodityID"] = modelFirmHoldSum.CommodityID;
                    }
                    //品种名称
                    if (dataTable.Columns.Contains("CommodityName"))
                    {
                        if (dictCommodity != null
                           && dictCommodity.ContainsKey(modelFirmHoldSum.CommodityID))
                        {
                            dataRow["CommodityName"] = dictCommodity[modelFirmHoldSum.CommodityID].CommodityName;
                        }
                        else
                        {
                            dataRow["CommodityName"] = "--";
                        }
                    }
                    //持仓最大值
                    if (dataTable.Columns.Contains("MaxHolding"))
                    {
                        // These column names are the cell names that UpdateMemberFundsDataGrid and
                        // UpdateMemberFunds address directly. If one is removed from the INI file,
                        // those methods throw on the missing cell and only log the error.
                        dataRow["MaxHolding"] = modelFirmHoldSum.MaxHolding;
                    }
                    //会员净头寸
                    if (dataTable.Columns.Contains("MemberJingTouCun"))
                    {
                        dataRow["MemberJingTouCun"] = modelFirmHoldSum.MemberJingTouCun;
                    }
                    //客户净头寸
                    if (dataTable.Columns.Contains("CustomerJingTouCun"))
                    {
                        dataRow["CustomerJingTouCun"] = modelFirmHoldSum.CustomerJingTouCun;
                    }
                    //对冲查看净头寸
                    if (dataTable.Columns.Contains("DuiChongJingTouCun"))
                    {
                        dataRow["DuiChongJingTouCun"] = modelFirmHoldSum.DuiChongJingTouCun;
                    }
                    //会员持仓浮动盈亏
                    if (dataTable.Columns.Contains("HoldingNetFloating"))
                    {
                        dataRow["HoldingNetFloating"] = modelFirmHoldSum.HoldingNetFloating;
                    }
                    //客户持仓浮动盈亏
                    if (dataTable.Columns.Contains("CustomerTradeFloating"))
                    {
                        dataRow["CustomerTradeFloating"] = modelFirmHoldSum.CustomerTradeFloating;
                    }
                    //对冲查看浮动盈亏
                    if (dataTable.Columns.Contains("DuiChongFloating"))
                    {
                        dataRow["DuiChongFloating"] = modelFirmHoldSum.DuiChongFloating;
                    }
                    dataTable.Rows.Add(dataRow);
                }

                return dataSet;

            }
            catch (Exception e)
            {
                // FillCustomerFunds treats the null result as nothing to bind and keeps the grid's
                // previous source.
                ReactMemoryData.GetInstance().ReactLogger.Error("整理会员资金数据的集合出错：" + e.Message);
                return null;
            }
        }
        /// <summary>
        /// 会员资金对齐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMemberFund_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Formatting errors, such as a DBNull or non-numeric value reaching GetColumnColor,
            // are swallowed so painting continues with the default style.
            try
            {
                // The checks use DataPropertyName, so they match the bound data column names
                // regardless of each grid column's own name.
                DataGridView dataGridView = (DataGridView)sender;
                if (dataGridView != null && dataGridView.RowCount > 0)
                {
                    // The five position and P/L columns get sign-based text colors;
                    // SelectionForeColor is set as well so the color stays visible on a selected
                    // row.
                    if (dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals("CustomerJingTouCun")
                    || dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals("DuiChongJingTouCun")
                    || dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals("CustomerTradeFloating")
                    || dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals("DuiChongFloating")
                    || dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals("HoldingNetFloating"))
                    {
                        e.CellStyle.ForeColor = GetColumnColor(e.Value);
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    }
                    //会员净头寸标黄
                    else if (dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals("MemberJingTouCun"))
                    {
                        e.CellStyle.ForeColor = GetColumnColor(e.Value);
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        // MemberJingTouCun is colored by sign like the others and also gets a
                        // yellow background.
                        e.CellStyle.BackColor = Color.Yellow;

                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 根据数据正负值返回合适字符颜色
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private Color GetColumnColor(object number)
        {
            if (Convert.ToDouble(number) > 0)
            {
                return SysColors.UpColor;
            }
            else if (Convert.ToDouble(number) < 0)
            {
                return SysColors.DownColor;
            }
            else
            {
                return SysColors.EqualsColor;
            }
        }

        #endregion

        #region F9交收申请
        /// <summary>
        /// 初始化交收申请信息
        /// </summary>
        public void InitDeliveryApplyColumnInfoF9()
        {
            // Same pattern as the F2 setup, with DeliveryApply.ini and section DeliveryApply;
            // dictDeliveryApplyColumnInfoF9 must be filled before
            // InitDeliveryApplyContextMenuStripF9 builds its items from it.
            deliveryApplyIniFileF9 = new IniFile(
                String.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, "ReactModule/Config/ReactItems/", "DeliveryApply.ini"));

            Dictionary<String, String> dictDeliveryApplyInfosF9 = deliveryApplyIniFileF9.GetAllKeyValue("DeliveryApply");
            dictDeliveryApplyColumnInfoF9 = DataGridViewHandle.GetDataGridViewColumnInfo(dictDeliveryApplyInfosF9);
            DataGridViewHandle.InitDataGridViewColumn(dgvDeliveryApply, dictDeliveryApplyColumnInfoF9);
        }
        /// <summary>
        ///  F9交收申请快捷菜单
        /// </summary> 
        private void InitDeliveryApplyContextMenuStripF9()
        {
            try
            {
                // The menu gets three top-level entries: this column list, a save entry, and an
                // export entry with one XLS sub-item.
                ToolStripMenuItem toolStripMenuItemDeliveryApplyItemsF9 = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                this.contextMenuStripDeliveryApplyF9.Items.Add(toolStripMenuItemDeliveryApplyItemsF9);
                foreach (KeyValuePair<String, ColItemInfoVO> keyValuePair in dictDeliveryApplyColumnInfoF9)
                {
                    ColItemInfoVO colInfo = dictDeliveryApplyColumnInfoF9[keyValuePair.Key];
                    // Columns with DisplayType 2 get no menu item, so they cannot be toggled from
                    // the menu; 0 starts checked and any other value unchecked.
                    if (colInfo.DisplayType != 2)
                    {
                        // The item's Name is the column key (the fourth constructor argument), and
                        // its text is the localized resource string for that key.
                        ToolStripMenuItem itemDeliveryApply = new ToolStripMenuItem(ReaderResourceObject.GetResourceString(keyValuePair.Key), null, null, keyValuePair.Key);
                        //添加菜单项，显示列信息
                        toolStripMenuItemDeliveryApplyItemsF9.DropDownItems.Add(itemDeliveryApply);
                        //设置是否显示菜单项
                        if (colInfo.DisplayType == 0)
                        {
                            itemDeliveryApply.Checked = true;
                        }
                        else
                        {
                            itemDeliveryApply.Checked = false;
                        }

                        itemDeliveryApply.Click += new EventHandler(DeliveryApplyStripMenuItems_Click);
                    }
                }
                //个性化设置和菜单导出项
                //保存配置
                ToolStripMenuItem itemSaveDeliveryApply = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                this.contextMenuStripDeliveryApplyF9.Items.Add(itemSaveDeliveryApply);
                itemSaveDeliveryApply.Click += new EventHandler(this.SaveDeliveryApply_Click);
                //数据导出 导出为电子表格数据
                ToolStripMenuItem itemDeliveryApplyExport = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                this.contextMenuStripDeliveryApplyF9.Items.Add(itemDeliveryApplyExport);
                ToolStripMenuItem itemDeliveryApplyExcel = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                itemDeliveryApplyExport.DropDownItems.Add(itemDeliveryApplyExcel);
                itemDeliveryApplyExcel.Click += new EventHandler(this.DeliveryApplyExport_Click);
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("初始化交收申请快捷菜单出错，错误原因：" + e.Message);
            }
        }
        /// <summary>
        /// 交收申请显示项快捷菜单事件
        /// </summary>
        private void DeliveryApplyStripMenuItems_Click(object sender, EventArgs e)
        {
            // All column items share this handler; the clicked item is passed on as sender,
            // together with the column dictionary and the grid.
            DataGridViewHandle.ShowDataGridViewItems(sender, dictDeliveryApplyColumnInfoF9, dgvDeliveryApply);
        }

        /// <summary>
        /// 保存交收申请
        /// </summary>
        private void SaveDeliveryApply_Click(object sender, EventArgs e)
        {
            // Uses the same IniFile object and section that InitDeliveryApplyColumnInfoF9 read the
            // layout from.
            DataGridViewHandle.SaveDataGridViewPlot(deliveryApplyIniFileF9, "DeliveryApply", dictDeliveryApplyColumnInfoF9, dgvDeliveryApply);
        }
        /// <summary>
        /// 交收申请导出
        /// </summary>
        private void DeliveryApplyExport_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.DataGridViewToExcel(dgvDeliveryApply);
        }
        /// <summary>
        /// 查询交收申请
        /// </summary>
        private void QueryDeliveryApplyF9()
        {
            // The service is created once and reused; only failures while starting the query are
            // caught here.
            WaitCallback waitCallback = new WaitCallback(FillDeliveryApplyCallBack);
            if (deliveryApplyQueryService == null)
            {
                deliveryApplyQueryService = new DeliveryApplyQueryService();
            }

            try
            {
                deliveryApplyQueryService.QueryDeliveryApplyByAsync(waitCallback);
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询交收申请出错，错误原因为：" + e.Message);
            }
        }

        /// <summary>
        /// Marshals the query result onto the UI context with a blocking Send before the grid is
        /// touched.
        /// </summary>
        private void FillDeliveryApplyCallBack(object o)
        {
            SendOrPostCallback d = new SendOrPostCallback(FillDeliveryApply);
            synchronizationContest.Send(d, o);
        }

        /// <summary>
        /// A null result keeps the current grid; a payload of another type fails the cast and is
        /// only logged.
        /// </summary>
        private void FillDeliveryApply(object o)
        {
            if (o == null)
            {
                return;
            }

            try
            {
                List<DeliveryApplyCollectionVO> lstDeliveryApply = (List<DeliveryApplyCollectionVO>)o;
                deliveryApplyDataSetF9 = GetDeliveryDataSet(lstDeliveryApply);

                if (deliveryApplyDataSetF9 != null)
                {
                    // Rows are sorted by ApplyID in descending order before binding, and the grid
                    // shows the returned table's DefaultView.
                    DataTable dtDeliveryApply = DataTableSort(deliveryApplyDataSetF9.Tables["DeliveryApplyTable"],
                        String.Empty, "ApplyID", "Desc");
                    //绑定数据到DataGrideView
                    this.dgvDeliveryApply.DataSource = dtDeliveryApply.DefaultView;
                }
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("填充交收申请datagridview出错，错误原因：" + e.Message);
            }
        }
        #endregion
    }
}
