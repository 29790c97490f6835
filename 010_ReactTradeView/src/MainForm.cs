/*
 * Builds and refreshes the customer-hold grid (dgvCustomerHold) and its floating profit/loss.
 * Column layout comes from an INI section and drives both the grid columns and a right-click menu
 * for showing columns, saving the layout and exporting. Customer orders are requested
 * asynchronously; the service callback is marshalled onto the form's synchronization context,
 * where a DataSet is built and bound. Row-by-row profit/loss is then recomputed from member
 * commodity prices and summed into customerOrderFloatingTatol. The DataSet is shared across
 * threads under LockcustomerOrderData, and InitCustomerHoldInfoF2 must run before the menu is
 * built or a layout is saved.
 */
namespace ReactTradeView
{
    using DialogForm;

    using ZenvovelDIYForm;

    using global::ReactService;
    using global::ReactService.Handle;
    using global::ReactService.Service;
    using global::ReactService.VO;
    using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
    using ReactResultCollectionVO = ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
    using ReactTradeView.Library;
    using ReactTradeView.VO;

    using CommodityCollectionVO = ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.CommodityCollectionVO;


    using UtilLog;
    using OwnDrawControl.Zenvovel;
    using OwnDrawControl.Zenvovel.Control.MyButton;
    using OwnDrawControl.Zenvovel.Control.MyComboBox;
    using OwnDrawControl.Zenvovel.Control.MyDataGridView;
    using OwnDrawControl.Zenvovel.Control.MyNumericUpDown;
    using OwnDrawControl.Zenvovel.Control.MyPanel;
    using OwnDrawControl.Zenvovel.Control.MyTabControl;
    using SYSCommon.Enum;

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Threading;
    using System.Windows.Forms;
    using ReactProtocol.Zenvovel;
    using UtilFile.INI;
    using UtilFile.XML;

    using CommunicateInterface;

    using Microsoft.CSharp;


    using Timer = System.Windows.Forms.Timer;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Holds the column layout source for the customer-hold grid. InitCustomerHoldInfoF2 reads
        /// it and SaveCustomerHoldPlotF2_Click writes back to the same "CustomerHoldF2" section.
        /// </summary>
        private IniFile customerOrderIniFileF2;
        /// <summary>
        /// Replaced wholesale by FillCustomerHold and walked by UpdateCustomerOrderF2. Both
        /// accesses happen under LockcustomerOrderData, so a recompute never walks a table that is
        /// being swapped out.
        /// </summary>
        private DataSet customerOrderDataSetF2;

        /// <summary>
        /// Sum of every row's ProfitLoss that UpdateCustomerOrderF2 could compute.
        /// UpdateCustomerDataGrid sets it to 0 when the system status is not logged in or is
        /// exiting.
        /// </summary>
        private double customerOrderFloatingTatol;

        /// <summary>
        /// Re-entry guard for AddCustomerHoldF2. It is cleared in the finally block right after the
        /// asynchronous request is issued, so it covers only the issuing call and not the later
        /// callback.
        /// </summary>
        private bool customerOrderFlag;
        private bool updateMemberFundPriceflag;

        private IniFile firmFundsIniFileF2;
        private DataSet firmFundsDataSetF2;
        private IniFile deliveryApplyIniFileF9;
        private DataSet deliveryApplyDataSetF9;
        private double floatingPT;
        private double realMargin;

        private IniFile holdDetailIniFileF2;
        private DataSet holdDetailDataSetF2;
        private IniFile holdDetailIniFileF5;
        private DataSet holdDetailDataSetF5;

        private bool updateHoldF6Flag;
        private IniFile holdIniFile;
        private DataSet holdDataSet;
        private List<ReactResultCollectionVO.HoldInfoCollectionVO> holdInfoVOList;

        private bool firmInfoF7Flag;
        private IniFile firmInfoIniFile;
        private FirmInfoQueryService firmInfoQueryService;

        private IniFile commodityInfoIniFile;
        private CommodityInfoQueryService commodityInfoQueryService;
        private List<CommodityCollectionVO> CommodityInfoList;

        private IniFile alertInfoIniFile;
        private XmlFileHandle createXml;
        private XmlDataSet alertView;
        private DataTable alertNewTable;
        private DataRow alertCurrentRow;

        private string alertMessage;
        private int alertCount;

        private AlertMessage alertMessageForm;
        private bool YuJingMessageflag;
        /// <summary>
        /// Used by the callbacks to run grid work on the form's thread. It must be assigned before
        /// any asynchronous result arrives, because Send is called on it with no null check.
        /// </summary>
        public SynchronizationContext synchronizationContest;

        private OpenOrder orderForm;
        private DelistForm delistForm;
        private CloseOrder closeForm;
        private BuyBackForm buyBackForm;

        public bool AlertMessageFlag;
        private IdentityStatus identityStatus;
        private IniFile orderIniFileF2;
        private DataSet orderDataSetF2;
        private bool isFormShown;
        private int HQRefreshCount;
        private int QuerySysCount;
        private int SpotPendingOrderCount;
        private bool refreshFlag;
        private DateTime RefreshTime;
        private DateTime RefreshHqTime;
        private DateTime RefreshTimeFlagF3;
        private IniFile orderIniFileF3;
        private DataSet orderDataSetF3;
        private IniFile hqIniFile;
        private DataSet hqDataSet;
        private IniFile tradeIniFile;
        private DataSet tradeDataSet;

        /// <summary>
        /// Designer component container for the timers and context menus declared below.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel pnlTopMenu;
        private Label labCurDayMarginValue;
        private Label labCurRealFundValue;
        private Label labCurDayFLValue;
        private Label labCurDayMargin;
        private Label labCurRealFund;
        private Label labCurDayFL;
        private Label labFundRiskValue;
        private Label labOrderFrozenFeeValue;
        private Label labFundRisk;
        private Label labOrderFrozenMarginValue;
        private Label labOrderFrozenFee;
        private Label labCurrentCapitalValue;
        private Label labOrderFrozenMargin;
        private Label labCurrentCapital;
        private Button btnOpenWarehouse;
        private Button btnCloseWarehouse;
        private Button btnAlert;
        private Button btnConfig;
        private Timer timerHQ;
        private ContextMenuStrip cmsHold;
        private ContextMenuStrip cmsAlertInfo;
        private ToolStripMenuItem tsmCreate;
        private ToolStripMenuItem tsmChange;
        private ToolStripMenuItem tsmDelete;
        private ToolStripMenuItem tsmStart;
        private ToolStripMenuItem tsmCloseWarehouse;
        private ToolStripMenuItem tsmRefresh;
        private ContextMenuStrip contextMenuStripHoldDetailF2;
        private ContextMenuStrip contextMenuStripHoldDetailF5;
        private ContextMenuStrip contextMenuStripOrderF2;
        private ContextMenuStrip contextMenuStripOrderF3;
        private ContextMenuStrip contextMenuStripTradeF4;
        private Timer timeLock;
        private ToolStripMenuItem tsmSJCloseWarehouseF2;
        private ToolStripMenuItem tsmZJCloseWarehouseF2;
        private ToolStripMenuItem tsmSJCloseWarehouseF5;
        private ToolStripMenuItem tsmZJCloseWarehouseF5;
        private ContextMenuStrip contextMenuStripHQ;
        private ToolStripMenuItem tsmSJOpenWarehouseHQ;
        private ToolStripMenuItem tsmSJCloseWarehouseHQ;
        private ToolStripMenuItem tsmZJOpenWarehouseHQ;
        private ToolStripMenuItem tsmWithdrawLossPriceF2;
        private ToolStripMenuItem tsmWithdrawProfitPriceF2;
        private ToolStripMenuItem tsmWithdrawLossPriceF5;
        private ToolStripMenuItem tsmWithdrawProfitPriceF5;
        private ToolStripMenuItem tsmRefreshF2;
        private ToolStripMenuItem tsmCancelF2;
        private ToolStripMenuItem tsmWithDrawOrderF2;
        private ToolStripMenuItem tsmRefreshF5;
        private ToolStripMenuItem tsmDeliveryApply;
        private ContextMenuStrip contextMenuStripDeliveryApplyF9;
        private ContextMenuStrip contextMenuStripCustomerHold;
        private SplitContainer splitContainerAll;
        private MyPanel panAll;
        private SplitContainer splitContainer1;
        private SplitContainer splitHQ;
        public MyDataGridView dgvHQ;
        private Label labBroder;
        private MyPanel pnlReactCard;
        private TabControlEx tabControlEx1;
        private TabPage tabOverviewF2;
        private SplitContainer splitContainer2;
        public MyDataGridView dgvHoldDetailF2;
        private Label labHoldDetail;
        private SplitContainer splitContainer3;
        private MyDataGridView dgvCustomerHold;
        public MyDataGridView dgvOrderF2;
        private Label labZhiJianOrder;
        private Label labCustomerHold;
        private Label labMemberFund;
        private MyDataGridView dgvMemberFund;
        private TabPage tabOrderQueryF3;
        private Panel pnlOrderQuery;
        public MyDataGridView dgvOrderF3;
        private ZenvovelButton btnResetF3;
        private ZenvovelButton btnQueryF3;
        private ComboBoxEx cboOpenClose;
        private ComboBoxEx cboBuySell;
        private ComboBoxEx cboOrderState;
        private ComboBoxEx cboOrderType;
        private ComboBoxEx cboCommodityName;
        private Label labOpenCloseF3;
        private Label labBuySellF3;
        private Label labOrderStateF3;
        private Label labOrderTypeF3;
        private Label labCommodityF3;
        private TabPage tabTradeQueryF4;
        private Panel pnlTradeQuery;
        public MyDataGridView dgvTradeF4;
        private ZenvovelButton btnResetF4;
        private ZenvovelButton btnQueryF4;
        private ComboBoxEx cboOpenCloseF4;
        private ComboBoxEx cboBuySellF4;
        private ComboBoxEx cboCommodityNameF4;
        private Label labOpenCloseF4;
        private Label labBuySellF4;
        private Label labCommodityF4;
        private TabPage tabHoldDetailF5;
        private Panel pnlHoldDetail;
        public MyDataGridView dgvHoldDetailF5;
        private TabPage tabHoldSumF6;
        private Panel pnlHold;
        public MyDataGridView dgvHold;
        private TabPage tabFirmFundF7;
        private MyPanel pnlFirmInfo;
        private TabPage tabCommodityInfoF8;
        private Panel pnlCommodityInfo;
        private Label labCommodityF8;
        private TabPage tabDeliveryApplyF9;
        private Panel panDeliveryApply;
        private MyDataGridView dgvDeliveryApply;
        private TabPage tabAlertF10;
        private Panel pnlAlert;
        public MyDataGridView dgvAlertInfo;
        private Button button2;
        private Button button1;
        private Timer timer1;
        private Label labCommodityFlagID;
        private Panel pnlCommodityFlag;
        private Label labCommodityFlagNameValue;
        private Label labCommodityFlagName;
        private Label labCommodityFlagIDValue;
        private Panel pnlFirmInfoFlag;
        private Label labFirmIDFlag;
        private Label labFirmStatusFlag;
        private Label labFirmIDFlagValue;
        private Label labFirmStatusFlagValue;
        private ZenvovelButton btnQueryF8;
        private ToolStripMenuItem tsmDeliveryApplyF5;
        private Panel pnlTradeQueryCondition;
        private Panel pnlOrderQueryCondition;
        private Panel pnllabHoldDetailF2;
        private Panel pnlZhijianCustomer;
        private Panel pnllabMemberFund;
        private Panel pnlCommodityCondition;
        private Button btnHQAnalyze;
        private MyPanel pnlCommodityControl;
        private ComboBoxEx cboCommodityNameF8;
        private SplitContainer splitContainer4;
        private ToolStripMenuItem tsmDelistDetail;
        private ToolStripMenuItem tsmDelistDelivery;

        /// <summary>
        /// Loads every key/value of section "CustomerHoldF2" from
        /// ReactModule/Config/ReactItems/CustomerHoldF2.ini under the application base directory.
        /// It turns them into the column-info dictionary and creates the grid columns from it. The
        /// dictionary is reused later by the menu builder, the column toggle and the layout save,
        /// so this method must run before them.
        /// </summary>
        private void InitCustomerHoldInfoF2()
        {
            this.customerOrderIniFileF2 =
                new IniFile($"{AppDomain.CurrentDomain.BaseDirectory}ReactModule/Config/ReactItems/CustomerHoldF2.ini");
            var keyValue = this.customerOrderIniFileF2.GetAllKeyValue("CustomerHoldF2");
            this.dictCustomerOrderColumnInfoF2 = DataGridViewHandle.GetDataGridViewColumnInfo(keyValue);
            DataGridViewHandle.InitDataGridViewColumn(dgvCustomerHold, this.dictCustomerOrderColumnInfoF2);
        }

        /// <summary>
        /// Builds the grid's context menu with three entries. The first is a "ShowItems" submenu
        /// holding one checkable item per column. The second saves the layout, and the third is a
        /// data-export submenu with an XLS entry. Any exception is logged and stops the build,
        /// which can leave the menu partly filled.
        /// </summary>
        private void InitCustomerHoldContextMenuStripF2()
        {
            try
            {
                var tsmItem = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStripCustomerHold.Items.Add(tsmItem);

                foreach (var item in this.dictCustomerOrderColumnInfoF2)
                {
                    var colItemInfoVO = this.dictCustomerOrderColumnInfoF2[item.Key];
                    // Columns with DisplayType 2 get no menu entry, so the user cannot toggle them
                    // from here.
                    if (colItemInfoVO.DisplayType == 2)
                    {
                        continue;
                    }

                    // The fourth constructor argument sets the item's Name to the column key. The
                    // text is the localized resource string for that key.
                    var smallItem = new ToolStripMenuItem(
                        ReaderResourceObject.GetResourceString(item.Key), null, null, item.Key);
                    tsmItem.DropDownItems.Add(smallItem);

                    // The tick mirrors the stored layout. DisplayType 0 starts checked and any
                    // other value except 2 starts unchecked. For example, a column with
                    // DisplayType 1 appears in the menu unticked.
                    if (colItemInfoVO.DisplayType == 0)
                    {
                        smallItem.Checked = true;
                    }
                    else
                    {
                        smallItem.Checked = false;
                    }

                    // Every column item shares one handler, which receives the clicked item as
                    // sender.
                    smallItem.Click += this.CustomerHoldStripMenuItemsF2_Click;
                }

                var plotItem = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                contextMenuStripCustomerHold.Items.Add(plotItem);
                plotItem.Click += this.SaveCustomerHoldPlotF2_Click;

                var dataExportItem = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                contextMenuStripCustomerHold.Items.Add(dataExportItem);
                var dataExportItem_Excel = new ToolStripMenuItem(
                    ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                dataExportItem.DropDownItems.Add(dataExportItem_Excel);
                dataExportItem_Excel.Click += this.CustomerHoldExportF2_Click;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("初始化客户合同快捷菜单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// Hands the clicked menu item, the shared column dictionary and the grid to the helper
        /// that applies the column visibility.
        /// </summary>
        private void CustomerHoldStripMenuItemsF2_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.ShowDataGridViewItems(sender, dictCustomerOrderColumnInfoF2, dgvCustomerHold);
        }

        /// <summary>
        /// Persists the current column dictionary for this grid back into the "CustomerHoldF2"
        /// section of the same INI file it was loaded from.
        /// </summary>
        private void SaveCustomerHoldPlotF2_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.SaveDataGridViewPlot(
                this.customerOrderIniFileF2, "CustomerHoldF2", dictCustomerOrderColumnInfoF2, dgvCustomerHold);
        }

        /// <summary>
        /// Exports the customer-hold grid through the shared grid helper.
        /// </summary>
        private void CustomerHoldExportF2_Click(object sender, EventArgs e)
        {
            DataGridViewHandle.DataGridViewToExcel(this.dgvCustomerHold);
        }

        /// <summary>
        /// Issues a customer-order query with a default condition object, using
        /// FillQueryCustomerHoldCallbackF2 as the completion callback. Failures while starting the
        /// request are logged rather than thrown.
        /// </summary>
        private void QueryCustomerHoldF2()
        {
            WaitCallback receiveAsyncState = this.FillQueryCustomerHoldCallbackF2;
            var conditionVo = new CustomerOrderQueryConditionVO();

            // The query service is created lazily and shared with AddCustomerHoldF2, so whichever
            // method runs first creates it.
            if (this.customerOrderQueryServiceF2 == null)
            {
                this.customerOrderQueryServiceF2 = new CustomerOrderQueryService();
            }

            try
            {
                this.customerOrderQueryServiceF2.QueryCustomerOrderByAsync(conditionVo, receiveAsyncState);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询客户合同出错，错误原因：" + ex.Message);
            }
        }

        private void FillQueryCustomerHoldCallbackF2(object o)
        {
        }

        /// <summary>
        /// Starts the customer-order query whose result fills the grid through
        /// FillCustomerHoldCallbackF2. A second call that arrives while customerOrderFlag is set
        /// returns immediately without issuing a request.
        /// </summary>
        private void AddCustomerHoldF2()
        {
            if (this.customerOrderFlag)
            {
                return;
            }

            this.customerOrderFlag = true;

            WaitCallback receiveAsyncState = this.FillCustomerHoldCallbackF2;
            var conditionVo = new CustomerOrderQueryConditionVO();

            if (this.customerOrderQueryServiceF2 == null)
            {
                this.customerOrderQueryServiceF2 = new CustomerOrderQueryService();
            }

            try
            {
                // Any exception while starting the request is logged. The finally block still
                // clears the guard, so later calls are not blocked.
                this.customerOrderQueryServiceF2.QueryCustomerOrderByAsync(conditionVo, receiveAsyncState);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询客户合同出错，错误原因：" + ex.Message);
            }
            finally
            {
                this.customerOrderFlag = false;
            }
        }

        /// <summary>
        /// Runs on whatever thread the query service uses for its callback. Send runs
        /// FillCustomerHold synchronously on the form's context, so this thread waits until the
        /// grid has been filled.
        /// </summary>
        private void FillCustomerHoldCallbackF2(object o)
        {
            SendOrPostCallback d = this.FillCustomerHold;
            synchronizationContest.Send(d, o);
        }

        /// <summary>
        /// Takes the query result, which must be a List of CustomerOrderCollectionVO. It rebuilds
        /// the DataSet, recomputes profit/loss while logged in, and binds table
        /// "CustomerOrderTable" to the grid. A null result leaves the current grid untouched. A
        /// payload of another type fails the cast and is only logged.
        /// </summary>
        private void FillCustomerHold(object o)
        {

            if (o == null)
            {
                return;
            }

            try
            {
                var customerOrderCollectionVos =
                    (List<ReactResultCollectionVO.CustomerOrderCollectionVO>)o;
                // The DataSet is replaced under the same lock UpdateCustomerOrderF2 takes, so a
                // recompute never sees a half-built DataSet.
                lock (this.LockcustomerOrderData)
                {
                    this.customerOrderDataSetF2 = this.GetCustomerOrderDataSet(
                        customerOrderCollectionVos);
                }

                if (this.customerOrderDataSetF2 != null)
                {
                    // Logged in means the status is neither SS_NoLogin nor SS_Exit. Profit/loss is
                    // computed before the table is bound, so the grid shows computed values from
                    // the first paint.
                    var login = ReactMemoryData.GetInstance().CurSystemStatus
                                != ESystemStatus.SS_NoLogin
                                && ReactMemoryData.GetInstance().CurSystemStatus
                                != ESystemStatus.SS_Exit;
                    if (login)
                    {
                        this.UpdateCustomerOrderF2(null);
                    }

                    // Binding happens even when not logged in; in that case the ProfitLoss columns
                    // keep whatever GetCustomerOrderDataSet put there.
                    this.dgvCustomerHold.DataSource = this.customerOrderDataSetF2.Tables["CustomerOrderTable"];
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("填充F2客户合同datagridview出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// Marshals UpdateCustomerOrderF2 onto the form's context with Send, so the calling thread
        /// blocks until the recompute and the member-funds update finish.
        /// </summary>
        private void UpdateCustomerOrderF2Callback(object o)
        {
            SendOrPostCallback d = this.UpdateCustomerOrderF2;
            synchronizationContest.Send(d, o);

        }

        private void UpdateDataGrideViewCustomerOrder(object o)
        {

        }

        /// <summary>
        /// Copies the latest cached customer-order figures into the bound grid cells, matched by
        /// the CommodityID column, then recomputes profit/loss. An empty grid or a missing cache
        /// returns early. Grid rows whose commodity is not in the cache keep their previous values.
        /// </summary>
        private void UpdateCustomerDataGrid()
        {
            try
            {
                if (this.dgvCustomerHold.RowCount == 0)
                {
                    return;
                }

                var customerOrderCollectionsVo =
                    (Dictionary<string, ReactResultCollectionVO.CustomerOrderCollectionVO>)
                    CustomerOrderCollectionHandle.GetCustomerOrderCollection();
                if (customerOrderCollectionsVo == null)
                {
                    return;
                }

                var dgvCount = this.dgvCustomerHold.RowCount;
                for (var i = 0; i < dgvCount; i++)
                {
                    // The whole update runs inside one try. A row with an empty CommodityID cell
                    // or a missing column throws here, which is logged and leaves the remaining
                    // rows unchanged for this pass.
                    var refDrv = this.dgvCustomerHold.Rows[i].Cells["CommodityID"].Value.ToString();
                    if (customerOrderCollectionsVo.ContainsKey(refDrv))
                    {
                        // These assignments write straight into the cells and overwrite the bound
                        // DataTable values. BuyProfitLoss, SellProfitLoss and ProfitLoss are
                        // written again when UpdateCustomerOrderF2 recomputes them just below.
                        this.dgvCustomerHold.Rows[i].Cells["BuyAvgPricepHoldPrice"].Value =
                            customerOrderCollectionsVo[refDrv].BuyAvgPricepHoldPrice;
                        this.dgvCustomerHold.Rows[i].Cells["BuyHoldAmount"].Value =
                            customerOrderCollectionsVo[refDrv].BuyHoldAmount;
                        this.dgvCustomerHold.Rows[i].Cells["BuyQuantity"].Value =
                            customerOrderCollectionsVo[refDrv].BuyQuantity;
                        this.dgvCustomerHold.Rows[i].Cells["BuyProfitLoss"].Value =
                            customerOrderCollectionsVo[refDrv].BuyProfitLoss;
                        this.dgvCustomerHold.Rows[i].Cells["SellAverageHoldPrice"].Value =
                            customerOrderCollectionsVo[refDrv].SellAverageHoldPrice;
                        this.dgvCustomerHold.Rows[i].Cells["SellHolDAmount"].Value =
                            customerOrderCollectionsVo[refDrv].SellHolDAmount;
                        this.dgvCustomerHold.Rows[i].Cells["SellQuantity"].Value =
                            customerOrderCollectionsVo[refDrv].SellQuantity;
                        this.dgvCustomerHold.Rows[i].Cells["SellProfitLoss"].Value =
                            customerOrderCollectionsVo[refDrv].SellProfitLoss;
                        this.dgvCustomerHold.Rows[i].Cells["JingTouCun"].Value =
                            customerOrderCollectionsVo[refDrv].JingTouCun;
                        this.dgvCustomerHold.Rows[i].Cells["ProfitLoss"].Value =
                            customerOrderCollectionsVo[refDrv].ProfitLoss;
                    }
                }

                var login = ReactMemoryData.GetInstance().CurSystemStatus
                            != ESystemStatus.SS_NoLogin
                            && ReactMemoryData.GetInstance().CurSystemStatus
                            != ESystemStatus.SS_Exit;
                // The else-if condition is the exact opposite of the login test, so every status
                // ends in one branch. Logged in recomputes, and SS_NoLogin or SS_Exit zeroes the
                // floating total.
                if (login)
                {
                    this.UpdateCustomerOrderF2(null);
                }
                else if (ReactMemoryData.GetInstance().CurSystemStatus == ESystemStatus.SS_NoLogin
                         || ReactMemoryData.GetInstance().CurSystemStatus == ESystemStatus.SS_Exit)
                {
                    this.customerOrderFloatingTatol = 0f;
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("更新会员合同DataGrideView出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// Recomputes buy, sell and total profit/loss for each DataSet row from cached member
        /// prices and commodity units. It stores each commodity's total in htCustomerOrder and the
        /// sum in customerOrderFloatingTatol, then refreshes member funds. If the price cache is
        /// null it returns before anything changes, including the funds refresh.
        /// </summary>
        private void UpdateCustomerOrderF2(object o)
        {
            try
            {
                var commodityDataVo =
                    (Dictionary<string, ReactResultCollectionVO.CommDataMemberCollectionVO>)
                    MemberCommDataColletionHandle.GetCommDataMemberCollection();

                if (commodityDataVo == null)
                {
                    return;
                }

                lock (this.LockcustomerOrderData)
                {
                    // With no DataSet, the whole recompute is skipped. The previous floating total
                    // stays, and UpdateMemberFunds still runs.
                    if (this.customerOrderDataSetF2 != null && this.customerOrderDataSetF2.Tables[0] != null)
                    {
                        lock (this.htCustomerOrder)
                        {
                            if (this.htCustomerOrder == null)
                            {
                                this.htCustomerOrder = new Hashtable();
                            }
                            else
                            {
                                // The hashtable is emptied on every pass, so it only ever holds
                                // totals from this recompute.
                                this.htCustomerOrder.Clear();
                            }

                            double floatingOrder = 0;
                            foreach (DataRow dataRow in this.customerOrderDataSetF2.Tables[0].Rows)
                            {
                                var commodityID = dataRow["CommodityID"].ToString();
                                var buyHoldAmount = dataRow["BuyHoldAmount"].ToString();
                                var buyQuantity = dataRow["BuyQuantity"].ToString();
                                var sellHolDAmount = dataRow["SellHolDAmount"].ToString();
                                var sellQuantity = dataRow["SellQuantity"].ToString();

                                double dBuyFundTotal = 0;
                                long lBuyQuantity = 0;
                                double dSellFundTotal = 0;
                                long lSellQuantity = 0;

                                // TryParse sets its output to 0 when parsing fails. Only the buy
                                // amount and buy quantity results are checked below. For example,
                                // a sell quantity of "abc" becomes 0, and with a blank sell amount
                                // the sell side contributes 0.
                                var parseBoolean = double.TryParse(buyHoldAmount, out dBuyFundTotal);
                                var result = long.TryParse(buyQuantity, out lBuyQuantity);
                                var b = double.TryParse(sellHolDAmount, out dSellFundTotal);
                                long.TryParse(sellQuantity, out lSellQuantity);

                                // The commodity cache is fetched again for every row. A row is
                                // only computed when its CommodityID is in both the member price
                                // cache and the commodity cache; otherwise it keeps its old values
                                // and adds nothing to the total.
                                var dictCommodityVo = (Dictionary<string, CommodityCollectionVO>)
                                                      CommodityCollectionHandle.GetCommodityCollection();
                                if (commodityDataVo != null && commodityDataVo.ContainsKey(commodityID)
                                    && dictCommodityVo != null && dictCommodityVo.ContainsKey(commodityID))
                                {
                                    // The sides cross here: the buy side is valued at
                                    // CustomerSellPrice and the sell side at CustomerBuyPrice.
                                    var dLuanchyBuyPrice = commodityDataVo[commodityID].CustomerSellPrice;
                                    var dLuanchySellPrice = commodityDataVo[commodityID].CustomerBuyPrice;

                                    if (parseBoolean && result)
                                    {
                                        var comUnit = dictCommodityVo[commodityID].Unit;
                                        // Buy P/L is price × quantity × unit minus the held buy
                                        // amount; sell P/L is held sell amount minus price ×
                                        // quantity × unit. Example: sell price 10, buy quantity 3,
                                        // unit 100 and buy amount 2900 give 3000 − 2900 = 100. Buy
                                        // price 9.5, sell quantity 5 and sell amount 5000 give
                                        // 5000 − 4750 = 250, so the total is 350.
                                        var dbuy = dLuanchyBuyPrice * lBuyQuantity * comUnit - dBuyFundTotal;
                                        var dsell = dSellFundTotal - dLuanchySellPrice * lSellQuantity * comUnit;
                                        var dTotal = dbuy + dsell;

                                        // Values are stored as "n2" strings, which round to two
                                        // decimals and include group separators in the current
                                        // culture. For example, the total 1234.567 is written as
                                        // "1,234.57" under an English culture. The summed total
                                        // keeps the unrounded doubles.
                                        dataRow["BuyProfitLoss"] = dbuy.ToString("n2");
                                        dataRow["SellProfitLoss"] = dsell.ToString("n2");
                                        dataRow["ProfitLoss"] = dTotal.ToString("n2");

                                        floatingOrder += dTotal;

                                        // A commodity ID that appears in more than one row keeps
                                        // only its first total in the hashtable. The running sum
                                        // still adds every row.
                                        if (!this.htCustomerOrder.ContainsKey(commodityID))
                                        {
                                            this.htCustomerOrder.Add(commodityID, dTotal);
                                        }
                                    }
                                }
                            }

                            this.customerOrderFloatingTatol = floatingOrder;
                        }
                    }
                }

                // Member funds are refreshed after the lock is released, using the new floating
                // total. Exceptions anywhere in this method, including here, are logged and not
                // rethrown.
                this.UpdateMemberFunds(null);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("更新会员合同出错，错误原因：" + ex.Message);
            }
        }
    }
}
