using ReactTradeView.Library;
namespace ReactTradeView
{
    public partial class MainForm
    {
        /// <summary>
        /// 创建窗口的全部控件；位置与大小由 SetLocation 按 ReactModule/Config/ReactTrade.xml 调整
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTopMenu = new System.Windows.Forms.Panel();
            this.labCurrentCapital = new System.Windows.Forms.Label();
            this.labCurrentCapitalValue = new System.Windows.Forms.Label();
            this.labCurDayFL = new System.Windows.Forms.Label();
            this.labCurDayFLValue = new System.Windows.Forms.Label();
            this.labCurRealFund = new System.Windows.Forms.Label();
            this.labCurRealFundValue = new System.Windows.Forms.Label();
            this.labCurDayMargin = new System.Windows.Forms.Label();
            this.labCurDayMarginValue = new System.Windows.Forms.Label();
            this.labOrderFrozenMargin = new System.Windows.Forms.Label();
            this.labOrderFrozenMarginValue = new System.Windows.Forms.Label();
            this.labOrderFrozenFee = new System.Windows.Forms.Label();
            this.labOrderFrozenFeeValue = new System.Windows.Forms.Label();
            this.labFundRisk = new System.Windows.Forms.Label();
            this.labFundRiskValue = new System.Windows.Forms.Label();
            this.btnOpenWarehouse = new System.Windows.Forms.Button();
            this.btnCloseWarehouse = new System.Windows.Forms.Button();
            this.btnHQAnalyze = new System.Windows.Forms.Button();
            this.btnAlert = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.timerHQ = new System.Windows.Forms.Timer(this.components);
            this.timeLock = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStripHQ = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSJOpenWarehouseHQ = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZJOpenWarehouseHQ = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSJCloseWarehouseHQ = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDelistDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDelistDelivery = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripHoldDetailF2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSJCloseWarehouseF2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZJCloseWarehouseF2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWithdrawLossPriceF2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWithdrawProfitPriceF2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeliveryApply = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefreshF2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCancelF2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripHoldDetailF5 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSJCloseWarehouseF5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZJCloseWarehouseF5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWithdrawLossPriceF5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWithdrawProfitPriceF5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeliveryApplyF5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefreshF5 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripOrderF2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmWithDrawOrderF2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripOrderF3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripTradeF4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsHold = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmCloseWarehouse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsAlertInfo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmChange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmStart = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripDeliveryApplyF9 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripCustomerHold = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.splitContainerAll = new System.Windows.Forms.SplitContainer();
            this.panAll = new OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitHQ = new System.Windows.Forms.SplitContainer();
            this.dgvHQ = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.labBroder = new System.Windows.Forms.Label();
            this.pnlReactCard = new OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel();
            this.tabControlEx1 = new OwnDrawControl.Zenvovel.Control.MyTabControl.TabControlEx();
            this.tabOverviewF2 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pnllabHoldDetailF2 = new System.Windows.Forms.Panel();
            this.labHoldDetail = new System.Windows.Forms.Label();
            this.dgvHoldDetailF2 = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.pnlZhijianCustomer = new System.Windows.Forms.Panel();
            this.labZhiJianOrder = new System.Windows.Forms.Label();
            this.labCustomerHold = new System.Windows.Forms.Label();
            this.dgvOrderF2 = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.dgvCustomerHold = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnllabMemberFund = new System.Windows.Forms.Panel();
            this.labMemberFund = new System.Windows.Forms.Label();
            this.dgvMemberFund = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.tabOrderQueryF3 = new System.Windows.Forms.TabPage();
            this.pnlOrderQuery = new System.Windows.Forms.Panel();
            this.pnlOrderQueryCondition = new System.Windows.Forms.Panel();
            this.labCommodityF3 = new System.Windows.Forms.Label();
            this.cboCommodityName = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labOrderTypeF3 = new System.Windows.Forms.Label();
            this.cboOrderType = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labOrderStateF3 = new System.Windows.Forms.Label();
            this.cboOrderState = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labBuySellF3 = new System.Windows.Forms.Label();
            this.cboBuySell = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labOpenCloseF3 = new System.Windows.Forms.Label();
            this.cboOpenClose = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.btnQueryF3 = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnResetF3 = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.dgvOrderF3 = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.tabTradeQueryF4 = new System.Windows.Forms.TabPage();
            this.pnlTradeQuery = new System.Windows.Forms.Panel();
            this.pnlTradeQueryCondition = new System.Windows.Forms.Panel();
            this.labCommodityF4 = new System.Windows.Forms.Label();
            this.cboCommodityNameF4 = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labBuySellF4 = new System.Windows.Forms.Label();
            this.cboBuySellF4 = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labOpenCloseF4 = new System.Windows.Forms.Label();
            this.cboOpenCloseF4 = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.btnQueryF4 = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnResetF4 = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.dgvTradeF4 = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.tabHoldDetailF5 = new System.Windows.Forms.TabPage();
            this.pnlHoldDetail = new System.Windows.Forms.Panel();
            this.dgvHoldDetailF5 = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.tabHoldSumF6 = new System.Windows.Forms.TabPage();
            this.pnlHold = new System.Windows.Forms.Panel();
            this.dgvHold = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.tabFirmFundF7 = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.pnlFirmInfoFlag = new System.Windows.Forms.Panel();
            this.labFirmIDFlag = new System.Windows.Forms.Label();
            this.labFirmIDFlagValue = new System.Windows.Forms.Label();
            this.labFirmStatusFlag = new System.Windows.Forms.Label();
            this.labFirmStatusFlagValue = new System.Windows.Forms.Label();
            this.pnlFirmInfo = new OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel();
            this.tabCommodityInfoF8 = new System.Windows.Forms.TabPage();
            this.pnlCommodityInfo = new System.Windows.Forms.Panel();
            this.pnlCommodityCondition = new System.Windows.Forms.Panel();
            this.labCommodityF8 = new System.Windows.Forms.Label();
            this.cboCommodityNameF8 = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.btnQueryF8 = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.pnlCommodityFlag = new System.Windows.Forms.Panel();
            this.labCommodityFlagID = new System.Windows.Forms.Label();
            this.labCommodityFlagIDValue = new System.Windows.Forms.Label();
            this.labCommodityFlagName = new System.Windows.Forms.Label();
            this.labCommodityFlagNameValue = new System.Windows.Forms.Label();
            this.pnlCommodityControl = new OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel();
            this.tabDeliveryApplyF9 = new System.Windows.Forms.TabPage();
            this.panDeliveryApply = new System.Windows.Forms.Panel();
            this.dgvDeliveryApply = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.tabAlertF10 = new System.Windows.Forms.TabPage();
            this.pnlAlert = new System.Windows.Forms.Panel();
            this.dgvAlertInfo = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAll)).BeginInit();
            this.splitContainerAll.Panel1.SuspendLayout();
            this.splitContainerAll.Panel2.SuspendLayout();
            this.splitContainerAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHQ)).BeginInit();
            this.splitHQ.Panel1.SuspendLayout();
            this.splitHQ.Panel2.SuspendLayout();
            this.splitHQ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldDetailF2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderF2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerHold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemberFund)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderF3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeF4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldDetailF5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlertInfo)).BeginInit();
            this.pnlTopMenu.SuspendLayout();
            this.tabControlEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTopMenu
            // 
            this.pnlTopMenu.Controls.Add(this.btnConfig);
            this.pnlTopMenu.Controls.Add(this.btnAlert);
            this.pnlTopMenu.Controls.Add(this.btnHQAnalyze);
            this.pnlTopMenu.Controls.Add(this.btnCloseWarehouse);
            this.pnlTopMenu.Controls.Add(this.btnOpenWarehouse);
            this.pnlTopMenu.Controls.Add(this.button1);
            this.pnlTopMenu.Controls.Add(this.button2);
            this.pnlTopMenu.Controls.Add(this.labCurrentCapital);
            this.pnlTopMenu.Controls.Add(this.labCurrentCapitalValue);
            this.pnlTopMenu.Controls.Add(this.labCurDayFL);
            this.pnlTopMenu.Controls.Add(this.labCurDayFLValue);
            this.pnlTopMenu.Controls.Add(this.labCurRealFund);
            this.pnlTopMenu.Controls.Add(this.labCurRealFundValue);
            this.pnlTopMenu.Controls.Add(this.labCurDayMargin);
            this.pnlTopMenu.Controls.Add(this.labCurDayMarginValue);
            this.pnlTopMenu.Controls.Add(this.labOrderFrozenMargin);
            this.pnlTopMenu.Controls.Add(this.labOrderFrozenMarginValue);
            this.pnlTopMenu.Controls.Add(this.labOrderFrozenFee);
            this.pnlTopMenu.Controls.Add(this.labOrderFrozenFeeValue);
            this.pnlTopMenu.Controls.Add(this.labFundRisk);
            this.pnlTopMenu.Controls.Add(this.labFundRiskValue);
            this.pnlTopMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlTopMenu.Name = "pnlTopMenu";
            this.pnlTopMenu.Size = new System.Drawing.Size(1280, 60);
            this.pnlTopMenu.TabIndex = 0;
            // 
            // labCurrentCapital
            // 
            this.labCurrentCapital.AutoSize = true;
            this.labCurrentCapital.Location = new System.Drawing.Point(10, 8);
            this.labCurrentCapital.Name = "labCurrentCapital";
            this.labCurrentCapital.Size = new System.Drawing.Size(100, 18);
            this.labCurrentCapital.TabIndex = 10;
            this.labCurrentCapital.Text = "当前权益：";
            // 
            // labCurrentCapitalValue
            // 
            this.labCurrentCapitalValue.AutoSize = true;
            this.labCurrentCapitalValue.Location = new System.Drawing.Point(120, 8);
            this.labCurrentCapitalValue.Name = "labCurrentCapitalValue";
            this.labCurrentCapitalValue.Size = new System.Drawing.Size(100, 18);
            this.labCurrentCapitalValue.TabIndex = 11;
            this.labCurrentCapitalValue.Text = "0.00";
            // 
            // labCurDayFL
            // 
            this.labCurDayFL.AutoSize = true;
            this.labCurDayFL.Location = new System.Drawing.Point(240, 8);
            this.labCurDayFL.Name = "labCurDayFL";
            this.labCurDayFL.Size = new System.Drawing.Size(100, 18);
            this.labCurDayFL.TabIndex = 12;
            this.labCurDayFL.Text = "浮动盈亏：";
            // 
            // labCurDayFLValue
            // 
            this.labCurDayFLValue.AutoSize = true;
            this.labCurDayFLValue.Location = new System.Drawing.Point(350, 8);
            this.labCurDayFLValue.Name = "labCurDayFLValue";
            this.labCurDayFLValue.Size = new System.Drawing.Size(100, 18);
            this.labCurDayFLValue.TabIndex = 13;
            this.labCurDayFLValue.Text = "0.00";
            // 
            // labCurRealFund
            // 
            this.labCurRealFund.AutoSize = true;
            this.labCurRealFund.Location = new System.Drawing.Point(470, 8);
            this.labCurRealFund.Name = "labCurRealFund";
            this.labCurRealFund.Size = new System.Drawing.Size(100, 18);
            this.labCurRealFund.TabIndex = 14;
            this.labCurRealFund.Text = "可用资金：";
            // 
            // labCurRealFundValue
            // 
            this.labCurRealFundValue.AutoSize = true;
            this.labCurRealFundValue.Location = new System.Drawing.Point(580, 8);
            this.labCurRealFundValue.Name = "labCurRealFundValue";
            this.labCurRealFundValue.Size = new System.Drawing.Size(100, 18);
            this.labCurRealFundValue.TabIndex = 15;
            this.labCurRealFundValue.Text = "0.00";
            // 
            // labCurDayMargin
            // 
            this.labCurDayMargin.AutoSize = true;
            this.labCurDayMargin.Location = new System.Drawing.Point(700, 8);
            this.labCurDayMargin.Name = "labCurDayMargin";
            this.labCurDayMargin.Size = new System.Drawing.Size(100, 18);
            this.labCurDayMargin.TabIndex = 16;
            this.labCurDayMargin.Text = "占用保证金：";
            // 
            // labCurDayMarginValue
            // 
            this.labCurDayMarginValue.AutoSize = true;
            this.labCurDayMarginValue.Location = new System.Drawing.Point(810, 8);
            this.labCurDayMarginValue.Name = "labCurDayMarginValue";
            this.labCurDayMarginValue.Size = new System.Drawing.Size(100, 18);
            this.labCurDayMarginValue.TabIndex = 17;
            this.labCurDayMarginValue.Text = "0.00";
            // 
            // labOrderFrozenMargin
            // 
            this.labOrderFrozenMargin.AutoSize = true;
            this.labOrderFrozenMargin.Location = new System.Drawing.Point(10, 34);
            this.labOrderFrozenMargin.Name = "labOrderFrozenMargin";
            this.labOrderFrozenMargin.Size = new System.Drawing.Size(100, 18);
            this.labOrderFrozenMargin.TabIndex = 18;
            this.labOrderFrozenMargin.Text = "冻结保证金：";
            // 
            // labOrderFrozenMarginValue
            // 
            this.labOrderFrozenMarginValue.AutoSize = true;
            this.labOrderFrozenMarginValue.Location = new System.Drawing.Point(120, 34);
            this.labOrderFrozenMarginValue.Name = "labOrderFrozenMarginValue";
            this.labOrderFrozenMarginValue.Size = new System.Drawing.Size(100, 18);
            this.labOrderFrozenMarginValue.TabIndex = 19;
            this.labOrderFrozenMarginValue.Text = "0.00";
            // 
            // labOrderFrozenFee
            // 
            this.labOrderFrozenFee.AutoSize = true;
            this.labOrderFrozenFee.Location = new System.Drawing.Point(240, 34);
            this.labOrderFrozenFee.Name = "labOrderFrozenFee";
            this.labOrderFrozenFee.Size = new System.Drawing.Size(100, 18);
            this.labOrderFrozenFee.TabIndex = 20;
            this.labOrderFrozenFee.Text = "冻结手续费：";
            // 
            // labOrderFrozenFeeValue
            // 
            this.labOrderFrozenFeeValue.AutoSize = true;
            this.labOrderFrozenFeeValue.Location = new System.Drawing.Point(350, 34);
            this.labOrderFrozenFeeValue.Name = "labOrderFrozenFeeValue";
            this.labOrderFrozenFeeValue.Size = new System.Drawing.Size(100, 18);
            this.labOrderFrozenFeeValue.TabIndex = 21;
            this.labOrderFrozenFeeValue.Text = "0.00";
            // 
            // labFundRisk
            // 
            this.labFundRisk.AutoSize = true;
            this.labFundRisk.Location = new System.Drawing.Point(470, 34);
            this.labFundRisk.Name = "labFundRisk";
            this.labFundRisk.Size = new System.Drawing.Size(100, 18);
            this.labFundRisk.TabIndex = 22;
            this.labFundRisk.Text = "风险率：";
            // 
            // labFundRiskValue
            // 
            this.labFundRiskValue.AutoSize = true;
            this.labFundRiskValue.Location = new System.Drawing.Point(580, 34);
            this.labFundRiskValue.Name = "labFundRiskValue";
            this.labFundRiskValue.Size = new System.Drawing.Size(100, 18);
            this.labFundRiskValue.TabIndex = 23;
            this.labFundRiskValue.Text = "0.00";
            // 
            // btnOpenWarehouse
            // 
            this.btnOpenWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenWarehouse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenWarehouse.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOpenWarehouse.Location = new System.Drawing.Point(820, 4);
            this.btnOpenWarehouse.Name = "btnOpenWarehouse";
            this.btnOpenWarehouse.Size = new System.Drawing.Size(70, 52);
            this.btnOpenWarehouse.TabIndex = 1;
            this.btnOpenWarehouse.Text = "开新仓";
            this.btnOpenWarehouse.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOpenWarehouse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOpenWarehouse.UseVisualStyleBackColor = false;
            this.btnOpenWarehouse.Click += new System.EventHandler(this.tsbCreateWarehouse_Click);
            // 
            // btnCloseWarehouse
            // 
            this.btnCloseWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseWarehouse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseWarehouse.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCloseWarehouse.Location = new System.Drawing.Point(900, 4);
            this.btnCloseWarehouse.Name = "btnCloseWarehouse";
            this.btnCloseWarehouse.Size = new System.Drawing.Size(70, 52);
            this.btnCloseWarehouse.TabIndex = 2;
            this.btnCloseWarehouse.Text = "平仓";
            this.btnCloseWarehouse.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCloseWarehouse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCloseWarehouse.UseVisualStyleBackColor = false;
            this.btnCloseWarehouse.Click += new System.EventHandler(this.tsbCloseWarehouse_Click);
            // 
            // btnHQAnalyze
            // 
            this.btnHQAnalyze.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHQAnalyze.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHQAnalyze.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnHQAnalyze.Location = new System.Drawing.Point(1060, 4);
            this.btnHQAnalyze.Name = "btnHQAnalyze";
            this.btnHQAnalyze.Size = new System.Drawing.Size(70, 52);
            this.btnHQAnalyze.TabIndex = 3;
            this.btnHQAnalyze.Text = "行情分析";
            this.btnHQAnalyze.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnHQAnalyze.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHQAnalyze.UseVisualStyleBackColor = false;
            this.btnHQAnalyze.Click += new System.EventHandler(this.btnHQAnalyze_Click);
            // 
            // btnAlert
            // 
            this.btnAlert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAlert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlert.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAlert.Location = new System.Drawing.Point(1140, 4);
            this.btnAlert.Name = "btnAlert";
            this.btnAlert.Size = new System.Drawing.Size(70, 52);
            this.btnAlert.TabIndex = 4;
            this.btnAlert.Text = "预警";
            this.btnAlert.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAlert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAlert.UseVisualStyleBackColor = false;
            this.btnAlert.Click += new System.EventHandler(this.tsbAlert_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfig.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnConfig.Location = new System.Drawing.Point(1210, 4);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(70, 52);
            this.btnConfig.TabIndex = 5;
            this.btnConfig.Text = "设置";
            this.btnConfig.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnConfig.UseVisualStyleBackColor = false;
            this.btnConfig.Click += new System.EventHandler(this.tsbConfig_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(10, 10);
            this.button1.TabIndex = 30;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(0, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(10, 10);
            this.button2.TabIndex = 30;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // timerHQ
            // 
            this.timerHQ.Interval = 500;
            this.timerHQ.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // timeLock
            // 
            this.timeLock.Enabled = true;
            this.timeLock.Interval = 1000;
            this.timeLock.Tick += new System.EventHandler(this.timeLock_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // contextMenuStripHQ
            // 
            this.contextMenuStripHQ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSJOpenWarehouseHQ,
            this.tsmZJOpenWarehouseHQ,
            this.tsmSJCloseWarehouseHQ,
            this.tsmDelistDetail,
            this.tsmDelistDelivery});
            this.contextMenuStripHQ.Name = "contextMenuStripHQ";
            this.contextMenuStripHQ.Size = new System.Drawing.Size(161, 130);
            // 
            // tsmSJOpenWarehouseHQ
            // 
            this.tsmSJOpenWarehouseHQ.Name = "tsmSJOpenWarehouseHQ";
            this.tsmSJOpenWarehouseHQ.Size = new System.Drawing.Size(160, 22);
            this.tsmSJOpenWarehouseHQ.Text = "市价摘牌单";
            this.tsmSJOpenWarehouseHQ.Click += new System.EventHandler(this.tsmSJOpenWarehouseHQ_Click);
            // 
            // tsmZJOpenWarehouseHQ
            // 
            this.tsmZJOpenWarehouseHQ.Name = "tsmZJOpenWarehouseHQ";
            this.tsmZJOpenWarehouseHQ.Size = new System.Drawing.Size(160, 22);
            this.tsmZJOpenWarehouseHQ.Text = "指价摘牌单";
            this.tsmZJOpenWarehouseHQ.Click += new System.EventHandler(this.tsmZJOpenWarehouseHQ_Click);
            // 
            // tsmSJCloseWarehouseHQ
            // 
            this.tsmSJCloseWarehouseHQ.Name = "tsmSJCloseWarehouseHQ";
            this.tsmSJCloseWarehouseHQ.Size = new System.Drawing.Size(160, 22);
            this.tsmSJCloseWarehouseHQ.Text = "市价回购单";
            this.tsmSJCloseWarehouseHQ.Click += new System.EventHandler(this.tsmSJCloseWarehouseHQ_Click);
            // 
            // tsmDelistDetail
            // 
            this.tsmDelistDetail.Name = "tsmDelistDetail";
            this.tsmDelistDetail.Size = new System.Drawing.Size(160, 22);
            this.tsmDelistDetail.Text = "挂牌详情";
            this.tsmDelistDetail.Click += new System.EventHandler(this.tsmDelistDetail_Click);
            // 
            // tsmDelistDelivery
            // 
            this.tsmDelistDelivery.Name = "tsmDelistDelivery";
            this.tsmDelistDelivery.Size = new System.Drawing.Size(160, 22);
            this.tsmDelistDelivery.Text = "摘牌交收";
            this.tsmDelistDelivery.Click += new System.EventHandler(this.tsmDelistDelivery_Click);
            // 
            // contextMenuStripHoldDetailF2
            // 
            this.contextMenuStripHoldDetailF2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSJCloseWarehouseF2,
            this.tsmZJCloseWarehouseF2,
            this.tsmWithdrawLossPriceF2,
            this.tsmWithdrawProfitPriceF2,
            this.tsmDeliveryApply,
            this.tsmRefreshF2,
            this.tsmCancelF2});
            this.contextMenuStripHoldDetailF2.Name = "contextMenuStripHoldDetailF2";
            this.contextMenuStripHoldDetailF2.Size = new System.Drawing.Size(161, 182);
            // 
            // tsmSJCloseWarehouseF2
            // 
            this.tsmSJCloseWarehouseF2.Name = "tsmSJCloseWarehouseF2";
            this.tsmSJCloseWarehouseF2.Size = new System.Drawing.Size(160, 22);
            this.tsmSJCloseWarehouseF2.Text = "市价平仓";
            this.tsmSJCloseWarehouseF2.Click += new System.EventHandler(this.tsmSJCloseWarehouseF2_Click);
            // 
            // tsmZJCloseWarehouseF2
            // 
            this.tsmZJCloseWarehouseF2.Name = "tsmZJCloseWarehouseF2";
            this.tsmZJCloseWarehouseF2.Size = new System.Drawing.Size(160, 22);
            this.tsmZJCloseWarehouseF2.Text = "指价平仓";
            this.tsmZJCloseWarehouseF2.Click += new System.EventHandler(this.tsmZJCloseWarehouseF2_Click);
            // 
            // tsmWithdrawLossPriceF2
            // 
            this.tsmWithdrawLossPriceF2.Name = "tsmWithdrawLossPriceF2";
            this.tsmWithdrawLossPriceF2.Size = new System.Drawing.Size(160, 22);
            this.tsmWithdrawLossPriceF2.Text = "撤销止损";
            this.tsmWithdrawLossPriceF2.Click += new System.EventHandler(this.tsmWithdrawLossPriceF2_Click);
            // 
            // tsmWithdrawProfitPriceF2
            // 
            this.tsmWithdrawProfitPriceF2.Name = "tsmWithdrawProfitPriceF2";
            this.tsmWithdrawProfitPriceF2.Size = new System.Drawing.Size(160, 22);
            this.tsmWithdrawProfitPriceF2.Text = "撤销止盈";
            this.tsmWithdrawProfitPriceF2.Click += new System.EventHandler(this.tsmWithdrawProfitPriceF2_Click);
            // 
            // tsmDeliveryApply
            // 
            this.tsmDeliveryApply.Name = "tsmDeliveryApply";
            this.tsmDeliveryApply.Size = new System.Drawing.Size(160, 22);
            this.tsmDeliveryApply.Text = "交收申请";
            this.tsmDeliveryApply.Click += new System.EventHandler(this.tsmDeliveryApply_Click);
            // 
            // tsmRefreshF2
            // 
            this.tsmRefreshF2.Name = "tsmRefreshF2";
            this.tsmRefreshF2.Size = new System.Drawing.Size(160, 22);
            this.tsmRefreshF2.Text = "刷新";
            this.tsmRefreshF2.Click += new System.EventHandler(this.tsmRefreshF2_Click);
            // 
            // tsmCancelF2
            // 
            this.tsmCancelF2.Name = "tsmCancelF2";
            this.tsmCancelF2.Size = new System.Drawing.Size(160, 22);
            this.tsmCancelF2.Text = "取消";
            this.tsmCancelF2.Click += new System.EventHandler(this.tsmCancelF2_Click);
            // 
            // contextMenuStripHoldDetailF5
            // 
            this.contextMenuStripHoldDetailF5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSJCloseWarehouseF5,
            this.tsmZJCloseWarehouseF5,
            this.tsmWithdrawLossPriceF5,
            this.tsmWithdrawProfitPriceF5,
            this.tsmDeliveryApplyF5,
            this.tsmRefreshF5});
            this.contextMenuStripHoldDetailF5.Name = "contextMenuStripHoldDetailF5";
            this.contextMenuStripHoldDetailF5.Size = new System.Drawing.Size(161, 156);
            // 
            // tsmSJCloseWarehouseF5
            // 
            this.tsmSJCloseWarehouseF5.Name = "tsmSJCloseWarehouseF5";
            this.tsmSJCloseWarehouseF5.Size = new System.Drawing.Size(160, 22);
            this.tsmSJCloseWarehouseF5.Text = "市价平仓";
            this.tsmSJCloseWarehouseF5.Click += new System.EventHandler(this.tsmSJCloseWarehouseF5_Click);
            // 
            // tsmZJCloseWarehouseF5
            // 
            this.tsmZJCloseWarehouseF5.Name = "tsmZJCloseWarehouseF5";
            this.tsmZJCloseWarehouseF5.Size = new System.Drawing.Size(160, 22);
            this.tsmZJCloseWarehouseF5.Text = "指价平仓";
            this.tsmZJCloseWarehouseF5.Click += new System.EventHandler(this.tsmZJCloseWarehouseF5_Click);
            // 
            // tsmWithdrawLossPriceF5
            // 
            this.tsmWithdrawLossPriceF5.Name = "tsmWithdrawLossPriceF5";
            this.tsmWithdrawLossPriceF5.Size = new System.Drawing.Size(160, 22);
            this.tsmWithdrawLossPriceF5.Text = "撤销止损";
            this.tsmWithdrawLossPriceF5.Click += new System.EventHandler(this.tsmWithdrawLossPriceF5_Click);
            // 
            // tsmWithdrawProfitPriceF5
            // 
            this.tsmWithdrawProfitPriceF5.Name = "tsmWithdrawProfitPriceF5";
            this.tsmWithdrawProfitPriceF5.Size = new System.Drawing.Size(160, 22);
            this.tsmWithdrawProfitPriceF5.Text = "撤销止盈";
            this.tsmWithdrawProfitPriceF5.Click += new System.EventHandler(this.tsmWithdrawProfitPriceF5_Click);
            // 
            // tsmDeliveryApplyF5
            // 
            this.tsmDeliveryApplyF5.Name = "tsmDeliveryApplyF5";
            this.tsmDeliveryApplyF5.Size = new System.Drawing.Size(160, 22);
            this.tsmDeliveryApplyF5.Text = "交收申请";
            this.tsmDeliveryApplyF5.Click += new System.EventHandler(this.tsmDeliveryApplyF5_Click);
            // 
            // tsmRefreshF5
            // 
            this.tsmRefreshF5.Name = "tsmRefreshF5";
            this.tsmRefreshF5.Size = new System.Drawing.Size(160, 22);
            this.tsmRefreshF5.Text = "刷新";
            this.tsmRefreshF5.Click += new System.EventHandler(this.tsmRefreshF5_Click);
            // 
            // contextMenuStripOrderF2
            // 
            this.contextMenuStripOrderF2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmWithDrawOrderF2});
            this.contextMenuStripOrderF2.Name = "contextMenuStripOrderF2";
            this.contextMenuStripOrderF2.Size = new System.Drawing.Size(161, 26);
            // 
            // tsmWithDrawOrderF2
            // 
            this.tsmWithDrawOrderF2.Name = "tsmWithDrawOrderF2";
            this.tsmWithDrawOrderF2.Size = new System.Drawing.Size(160, 22);
            this.tsmWithDrawOrderF2.Text = "撤单";
            this.tsmWithDrawOrderF2.Click += new System.EventHandler(this.tsmWithDrawOrderF2_Click);
            // 
            // contextMenuStripOrderF3
            // 
            this.contextMenuStripOrderF3.Name = "contextMenuStripOrderF3";
            this.contextMenuStripOrderF3.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStripTradeF4
            // 
            this.contextMenuStripTradeF4.Name = "contextMenuStripTradeF4";
            this.contextMenuStripTradeF4.Size = new System.Drawing.Size(61, 4);
            // 
            // cmsHold
            // 
            this.cmsHold.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCloseWarehouse,
            this.tsmRefresh});
            this.cmsHold.Name = "cmsHold";
            this.cmsHold.Size = new System.Drawing.Size(161, 52);
            // 
            // tsmCloseWarehouse
            // 
            this.tsmCloseWarehouse.Name = "tsmCloseWarehouse";
            this.tsmCloseWarehouse.Size = new System.Drawing.Size(160, 22);
            this.tsmCloseWarehouse.Text = "平仓";
            this.tsmCloseWarehouse.Click += new System.EventHandler(this.tsmCloseWarehouse_Click);
            // 
            // tsmRefresh
            // 
            this.tsmRefresh.Name = "tsmRefresh";
            this.tsmRefresh.Size = new System.Drawing.Size(160, 22);
            this.tsmRefresh.Text = "刷新";
            this.tsmRefresh.Click += new System.EventHandler(this.tsmRefresh_Click);
            // 
            // cmsAlertInfo
            // 
            this.cmsAlertInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCreate,
            this.tsmChange,
            this.tsmDelete,
            this.tsmStart});
            this.cmsAlertInfo.Name = "cmsAlertInfo";
            this.cmsAlertInfo.Size = new System.Drawing.Size(161, 104);
            // 
            // tsmCreate
            // 
            this.tsmCreate.Name = "tsmCreate";
            this.tsmCreate.Size = new System.Drawing.Size(160, 22);
            this.tsmCreate.Text = "新建";
            this.tsmCreate.Click += new System.EventHandler(this.tsmCreate_Click);
            // 
            // tsmChange
            // 
            this.tsmChange.Name = "tsmChange";
            this.tsmChange.Size = new System.Drawing.Size(160, 22);
            this.tsmChange.Text = "修改";
            this.tsmChange.Click += new System.EventHandler(this.tsmChange_Click);
            // 
            // tsmDelete
            // 
            this.tsmDelete.Name = "tsmDelete";
            this.tsmDelete.Size = new System.Drawing.Size(160, 22);
            this.tsmDelete.Text = "删除";
            this.tsmDelete.Click += new System.EventHandler(this.tsmDelete_Click);
            // 
            // tsmStart
            // 
            this.tsmStart.Name = "tsmStart";
            this.tsmStart.Size = new System.Drawing.Size(160, 22);
            this.tsmStart.Text = "启用/停用";
            this.tsmStart.Click += new System.EventHandler(this.tsmStart_Click);
            // 
            // contextMenuStripDeliveryApplyF9
            // 
            this.contextMenuStripDeliveryApplyF9.Name = "contextMenuStripDeliveryApplyF9";
            this.contextMenuStripDeliveryApplyF9.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStripCustomerHold
            // 
            this.contextMenuStripCustomerHold.Name = "contextMenuStripCustomerHold";
            this.contextMenuStripCustomerHold.Size = new System.Drawing.Size(61, 4);
            // 
            // splitContainerAll
            // 
            this.splitContainerAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerAll.Location = new System.Drawing.Point(0, 60);
            this.splitContainerAll.Name = "splitContainerAll";
            this.splitContainerAll.Size = new System.Drawing.Size(1280, 740);
            this.splitContainerAll.SplitterDistance = 1060;
            this.splitContainerAll.TabIndex = 1;
            this.splitContainerAll.Panel1.Controls.Add(this.splitContainer1);
            this.splitContainerAll.Panel2.Controls.Add(this.panAll);
            this.splitContainerAll.Panel2Collapsed = true;
            this.splitContainerAll.Panel2.Resize += new System.EventHandler(this.splitContainerAll_Panel2_Resize);
            // 
            // panAll
            // 
            this.panAll.AutoScroll = true;
            this.panAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panAll.Location = new System.Drawing.Point(0, 0);
            this.panAll.Name = "panAll";
            this.panAll.Size = new System.Drawing.Size(216, 740);
            this.panAll.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Size = new System.Drawing.Size(1280, 740);
            this.splitContainer1.SplitterDistance = 340;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.Panel1.Controls.Add(this.splitHQ);
            this.splitContainer1.Panel2.Controls.Add(this.tabControlEx1);
            // 
            // splitHQ
            // 
            this.splitHQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitHQ.Location = new System.Drawing.Point(0, 0);
            this.splitHQ.Name = "splitHQ";
            this.splitHQ.Size = new System.Drawing.Size(1280, 340);
            this.splitHQ.SplitterDistance = 840;
            this.splitHQ.TabIndex = 0;
            this.splitHQ.Panel1.Controls.Add(this.dgvHQ);
            this.splitHQ.Panel1.Controls.Add(this.labBroder);
            this.splitHQ.Panel2.Controls.Add(this.pnlReactCard);
            // 
            // dgvHQ
            // 
            this.dgvHQ.AllowUserToAddRows = false;
            this.dgvHQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHQ.Location = new System.Drawing.Point(0, 0);
            this.dgvHQ.Name = "dgvHQ";
            this.dgvHQ.Size = new System.Drawing.Size(838, 340);
            this.dgvHQ.TabIndex = 0;
            this.dgvHQ.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHQ_CellMouseDown);
            this.dgvHQ.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHQ_CellMouseDoubleClick);
            // 
            // labBroder
            // 
            this.labBroder.Dock = System.Windows.Forms.DockStyle.Right;
            this.labBroder.Location = new System.Drawing.Point(838, 0);
            this.labBroder.Name = "labBroder";
            this.labBroder.Size = new System.Drawing.Size(2, 340);
            this.labBroder.TabIndex = 1;
            // 
            // pnlReactCard
            // 
            this.pnlReactCard.AutoScroll = true;
            this.pnlReactCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReactCard.Location = new System.Drawing.Point(0, 0);
            this.pnlReactCard.Name = "pnlReactCard";
            this.pnlReactCard.Size = new System.Drawing.Size(436, 340);
            this.pnlReactCard.TabIndex = 0;
            this.pnlReactCard.Resize += new System.EventHandler(this.pnlReactCard_Resize);
            // 
            // tabControlEx1
            // 
            this.tabControlEx1.Controls.Add(this.tabOverviewF2);
            this.tabControlEx1.Controls.Add(this.tabOrderQueryF3);
            this.tabControlEx1.Controls.Add(this.tabTradeQueryF4);
            this.tabControlEx1.Controls.Add(this.tabHoldDetailF5);
            this.tabControlEx1.Controls.Add(this.tabHoldSumF6);
            this.tabControlEx1.Controls.Add(this.tabFirmFundF7);
            this.tabControlEx1.Controls.Add(this.tabCommodityInfoF8);
            this.tabControlEx1.Controls.Add(this.tabDeliveryApplyF9);
            this.tabControlEx1.Controls.Add(this.tabAlertF10);
            this.tabControlEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx1.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx1.Name = "tabControlEx1";
            this.tabControlEx1.SelectedIndex = 0;
            this.tabControlEx1.Size = new System.Drawing.Size(1280, 396);
            this.tabControlEx1.TabIndex = 0;
            this.tabControlEx1.SelectedIndexChanged += new System.EventHandler(this.tabControlEx1_SelectedIndexChanged);
            // 
            // tabOverviewF2
            // 
            this.tabOverviewF2.Controls.Add(this.splitContainer2);
            this.tabOverviewF2.Location = new System.Drawing.Point(4, 26);
            this.tabOverviewF2.Name = "tabOverviewF2";
            this.tabOverviewF2.Size = new System.Drawing.Size(1272, 366);
            this.tabOverviewF2.TabIndex = 0;
            this.tabOverviewF2.Text = "总览F2";
            // 
            // tabOrderQueryF3
            // 
            this.tabOrderQueryF3.Controls.Add(this.pnlOrderQuery);
            this.tabOrderQueryF3.Location = new System.Drawing.Point(4, 26);
            this.tabOrderQueryF3.Name = "tabOrderQueryF3";
            this.tabOrderQueryF3.Size = new System.Drawing.Size(1272, 366);
            this.tabOrderQueryF3.TabIndex = 1;
            this.tabOrderQueryF3.Text = "委托查询F3";
            // 
            // tabTradeQueryF4
            // 
            this.tabTradeQueryF4.Controls.Add(this.pnlTradeQuery);
            this.tabTradeQueryF4.Location = new System.Drawing.Point(4, 26);
            this.tabTradeQueryF4.Name = "tabTradeQueryF4";
            this.tabTradeQueryF4.Size = new System.Drawing.Size(1272, 366);
            this.tabTradeQueryF4.TabIndex = 2;
            this.tabTradeQueryF4.Text = "成交查询F4";
            // 
            // tabHoldDetailF5
            // 
            this.tabHoldDetailF5.Controls.Add(this.pnlHoldDetail);
            this.tabHoldDetailF5.Location = new System.Drawing.Point(4, 26);
            this.tabHoldDetailF5.Name = "tabHoldDetailF5";
            this.tabHoldDetailF5.Size = new System.Drawing.Size(1272, 366);
            this.tabHoldDetailF5.TabIndex = 3;
            this.tabHoldDetailF5.Text = "合同明细F5";
            // 
            // tabHoldSumF6
            // 
            this.tabHoldSumF6.Controls.Add(this.pnlHold);
            this.tabHoldSumF6.Location = new System.Drawing.Point(4, 26);
            this.tabHoldSumF6.Name = "tabHoldSumF6";
            this.tabHoldSumF6.Size = new System.Drawing.Size(1272, 366);
            this.tabHoldSumF6.TabIndex = 4;
            this.tabHoldSumF6.Text = "合同汇总F6";
            // 
            // tabFirmFundF7
            // 
            this.tabFirmFundF7.Controls.Add(this.splitContainer4);
            this.tabFirmFundF7.Location = new System.Drawing.Point(4, 26);
            this.tabFirmFundF7.Name = "tabFirmFundF7";
            this.tabFirmFundF7.Size = new System.Drawing.Size(1272, 366);
            this.tabFirmFundF7.TabIndex = 5;
            this.tabFirmFundF7.Text = "账户信息F7";
            // 
            // tabCommodityInfoF8
            // 
            this.tabCommodityInfoF8.Controls.Add(this.pnlCommodityInfo);
            this.tabCommodityInfoF8.Location = new System.Drawing.Point(4, 26);
            this.tabCommodityInfoF8.Name = "tabCommodityInfoF8";
            this.tabCommodityInfoF8.Size = new System.Drawing.Size(1272, 366);
            this.tabCommodityInfoF8.TabIndex = 6;
            this.tabCommodityInfoF8.Text = "商品信息F8";
            // 
            // tabDeliveryApplyF9
            // 
            this.tabDeliveryApplyF9.Controls.Add(this.panDeliveryApply);
            this.tabDeliveryApplyF9.Location = new System.Drawing.Point(4, 26);
            this.tabDeliveryApplyF9.Name = "tabDeliveryApplyF9";
            this.tabDeliveryApplyF9.Size = new System.Drawing.Size(1272, 366);
            this.tabDeliveryApplyF9.TabIndex = 7;
            this.tabDeliveryApplyF9.Text = "交收申请F9";
            // 
            // tabAlertF10
            // 
            this.tabAlertF10.Controls.Add(this.pnlAlert);
            this.tabAlertF10.Location = new System.Drawing.Point(4, 26);
            this.tabAlertF10.Name = "tabAlertF10";
            this.tabAlertF10.Size = new System.Drawing.Size(1272, 366);
            this.tabAlertF10.TabIndex = 8;
            this.tabAlertF10.Text = "预警信息F10";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Size = new System.Drawing.Size(1272, 366);
            this.splitContainer2.SplitterDistance = 183;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.Panel1.Controls.Add(this.dgvHoldDetailF2);
            this.splitContainer2.Panel1.Controls.Add(this.pnllabHoldDetailF2);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            // 
            // pnllabHoldDetailF2
            // 
            this.pnllabHoldDetailF2.Controls.Add(this.labHoldDetail);
            this.pnllabHoldDetailF2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnllabHoldDetailF2.Location = new System.Drawing.Point(0, 0);
            this.pnllabHoldDetailF2.Name = "pnllabHoldDetailF2";
            this.pnllabHoldDetailF2.Size = new System.Drawing.Size(30, 183);
            this.pnllabHoldDetailF2.TabIndex = 1;
            // 
            // labHoldDetail
            // 
            this.labHoldDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labHoldDetail.Location = new System.Drawing.Point(0, 0);
            this.labHoldDetail.Name = "labHoldDetail";
            this.labHoldDetail.Size = new System.Drawing.Size(30, 183);
            this.labHoldDetail.TabIndex = 0;
            this.labHoldDetail.Text = "合同明细";
            this.labHoldDetail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dgvHoldDetailF2
            // 
            this.dgvHoldDetailF2.AllowUserToAddRows = false;
            this.dgvHoldDetailF2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHoldDetailF2.Location = new System.Drawing.Point(0, 0);
            this.dgvHoldDetailF2.Name = "dgvHoldDetailF2";
            this.dgvHoldDetailF2.Size = new System.Drawing.Size(1242, 183);
            this.dgvHoldDetailF2.TabIndex = 0;
            this.dgvHoldDetailF2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvHoldDetailF2_MouseDown);
            this.dgvHoldDetailF2.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHoldDetailF2_CellMouseDown);
            this.dgvHoldDetailF2.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHoldDetailF2_CellMouseDoubleClick);
            this.dgvHoldDetailF2.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHoldDetailF2_ColumnHeaderMouseClick);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Size = new System.Drawing.Size(1272, 179);
            this.splitContainer3.SplitterDistance = 89;
            this.splitContainer3.TabIndex = 0;
            this.splitContainer3.Panel1.Controls.Add(this.dgvOrderF2);
            this.splitContainer3.Panel1.Controls.Add(this.dgvCustomerHold);
            this.splitContainer3.Panel1.Controls.Add(this.pnlZhijianCustomer);
            this.splitContainer3.Panel2.Controls.Add(this.dgvMemberFund);
            this.splitContainer3.Panel2.Controls.Add(this.pnllabMemberFund);
            this.splitContainer3.Panel2Collapsed = true;
            // 
            // pnlZhijianCustomer
            // 
            this.pnlZhijianCustomer.Controls.Add(this.labZhiJianOrder);
            this.pnlZhijianCustomer.Controls.Add(this.labCustomerHold);
            this.pnlZhijianCustomer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlZhijianCustomer.Location = new System.Drawing.Point(0, 0);
            this.pnlZhijianCustomer.Name = "pnlZhijianCustomer";
            this.pnlZhijianCustomer.Size = new System.Drawing.Size(30, 89);
            this.pnlZhijianCustomer.TabIndex = 2;
            // 
            // labZhiJianOrder
            // 
            this.labZhiJianOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labZhiJianOrder.Location = new System.Drawing.Point(0, 0);
            this.labZhiJianOrder.Name = "labZhiJianOrder";
            this.labZhiJianOrder.Size = new System.Drawing.Size(30, 89);
            this.labZhiJianOrder.TabIndex = 0;
            this.labZhiJianOrder.Text = "指价单";
            this.labZhiJianOrder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labCustomerHold
            // 
            this.labCustomerHold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labCustomerHold.Location = new System.Drawing.Point(0, 0);
            this.labCustomerHold.Name = "labCustomerHold";
            this.labCustomerHold.Size = new System.Drawing.Size(30, 89);
            this.labCustomerHold.TabIndex = 1;
            this.labCustomerHold.Text = "客户持仓";
            this.labCustomerHold.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labCustomerHold.Visible = false;
            // 
            // dgvOrderF2
            // 
            this.dgvOrderF2.AllowUserToAddRows = false;
            this.dgvOrderF2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrderF2.Location = new System.Drawing.Point(0, 0);
            this.dgvOrderF2.Name = "dgvOrderF2";
            this.dgvOrderF2.Size = new System.Drawing.Size(1242, 89);
            this.dgvOrderF2.TabIndex = 0;
            this.dgvOrderF2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvOrderF2_MouseDown);
            this.dgvOrderF2.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOrderF2_CellMouseDown);
            this.dgvOrderF2.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOrderF2_ColumnHeaderMouseClick);
            // 
            // dgvCustomerHold
            // 
            this.dgvCustomerHold.AllowUserToAddRows = false;
            this.dgvCustomerHold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCustomerHold.Location = new System.Drawing.Point(0, 0);
            this.dgvCustomerHold.Name = "dgvCustomerHold";
            this.dgvCustomerHold.Size = new System.Drawing.Size(1242, 89);
            this.dgvCustomerHold.TabIndex = 0;
            this.dgvCustomerHold.ContextMenuStrip = this.contextMenuStripCustomerHold;
            this.dgvCustomerHold.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCustomerHold_ColumnHeaderMouseClick);
            this.dgvCustomerHold.Visible = false;
            // 
            // pnllabMemberFund
            // 
            this.pnllabMemberFund.Controls.Add(this.labMemberFund);
            this.pnllabMemberFund.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnllabMemberFund.Location = new System.Drawing.Point(0, 0);
            this.pnllabMemberFund.Name = "pnllabMemberFund";
            this.pnllabMemberFund.Size = new System.Drawing.Size(30, 86);
            this.pnllabMemberFund.TabIndex = 1;
            // 
            // labMemberFund
            // 
            this.labMemberFund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMemberFund.Location = new System.Drawing.Point(0, 0);
            this.labMemberFund.Name = "labMemberFund";
            this.labMemberFund.Size = new System.Drawing.Size(30, 86);
            this.labMemberFund.TabIndex = 0;
            this.labMemberFund.Text = "会员资金";
            this.labMemberFund.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labMemberFund.Visible = false;
            // 
            // dgvMemberFund
            // 
            this.dgvMemberFund.AllowUserToAddRows = false;
            this.dgvMemberFund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMemberFund.Location = new System.Drawing.Point(0, 0);
            this.dgvMemberFund.Name = "dgvMemberFund";
            this.dgvMemberFund.Size = new System.Drawing.Size(1242, 86);
            this.dgvMemberFund.TabIndex = 0;
            this.dgvMemberFund.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvMemberFund_CellFormatting);
            this.dgvMemberFund.Visible = false;
            // 
            // pnlOrderQuery
            // 
            this.pnlOrderQuery.Controls.Add(this.dgvOrderF3);
            this.pnlOrderQuery.Controls.Add(this.pnlOrderQueryCondition);
            this.pnlOrderQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOrderQuery.Location = new System.Drawing.Point(0, 0);
            this.pnlOrderQuery.Name = "pnlOrderQuery";
            this.pnlOrderQuery.Size = new System.Drawing.Size(1272, 366);
            this.pnlOrderQuery.TabIndex = 0;
            // 
            // pnlOrderQueryCondition
            // 
            this.pnlOrderQueryCondition.Controls.Add(this.labCommodityF3);
            this.pnlOrderQueryCondition.Controls.Add(this.cboCommodityName);
            this.pnlOrderQueryCondition.Controls.Add(this.labOrderTypeF3);
            this.pnlOrderQueryCondition.Controls.Add(this.cboOrderType);
            this.pnlOrderQueryCondition.Controls.Add(this.labOrderStateF3);
            this.pnlOrderQueryCondition.Controls.Add(this.cboOrderState);
            this.pnlOrderQueryCondition.Controls.Add(this.labBuySellF3);
            this.pnlOrderQueryCondition.Controls.Add(this.cboBuySell);
            this.pnlOrderQueryCondition.Controls.Add(this.labOpenCloseF3);
            this.pnlOrderQueryCondition.Controls.Add(this.cboOpenClose);
            this.pnlOrderQueryCondition.Controls.Add(this.btnQueryF3);
            this.pnlOrderQueryCondition.Controls.Add(this.btnResetF3);
            this.pnlOrderQueryCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOrderQueryCondition.Location = new System.Drawing.Point(0, 0);
            this.pnlOrderQueryCondition.Name = "pnlOrderQueryCondition";
            this.pnlOrderQueryCondition.Size = new System.Drawing.Size(1272, 40);
            this.pnlOrderQueryCondition.TabIndex = 1;
            // 
            // labCommodityF3
            // 
            this.labCommodityF3.AutoSize = true;
            this.labCommodityF3.Location = new System.Drawing.Point(10, 11);
            this.labCommodityF3.Name = "labCommodityF3";
            this.labCommodityF3.Size = new System.Drawing.Size(60, 18);
            this.labCommodityF3.TabIndex = 0;
            this.labCommodityF3.Text = "商品";
            // 
            // cboCommodityName
            // 
            this.cboCommodityName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCommodityName.Location = new System.Drawing.Point(80, 8);
            this.cboCommodityName.Name = "cboCommodityName";
            this.cboCommodityName.Size = new System.Drawing.Size(120, 24);
            this.cboCommodityName.TabIndex = 1;
            this.cboCommodityName.SelectedIndexChanged += new System.EventHandler(this.cboF3_SelectedIndexChanged);
            // 
            // labOrderTypeF3
            // 
            this.labOrderTypeF3.AutoSize = true;
            this.labOrderTypeF3.Location = new System.Drawing.Point(220, 11);
            this.labOrderTypeF3.Name = "labOrderTypeF3";
            this.labOrderTypeF3.Size = new System.Drawing.Size(60, 18);
            this.labOrderTypeF3.TabIndex = 0;
            this.labOrderTypeF3.Text = "委托类型";
            // 
            // cboOrderType
            // 
            this.cboOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderType.Location = new System.Drawing.Point(290, 8);
            this.cboOrderType.Name = "cboOrderType";
            this.cboOrderType.Size = new System.Drawing.Size(120, 24);
            this.cboOrderType.TabIndex = 1;
            this.cboOrderType.SelectedIndexChanged += new System.EventHandler(this.cboF3_SelectedIndexChanged);
            // 
            // labOrderStateF3
            // 
            this.labOrderStateF3.AutoSize = true;
            this.labOrderStateF3.Location = new System.Drawing.Point(430, 11);
            this.labOrderStateF3.Name = "labOrderStateF3";
            this.labOrderStateF3.Size = new System.Drawing.Size(60, 18);
            this.labOrderStateF3.TabIndex = 0;
            this.labOrderStateF3.Text = "委托状态";
            // 
            // cboOrderState
            // 
            this.cboOrderState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderState.Location = new System.Drawing.Point(500, 8);
            this.cboOrderState.Name = "cboOrderState";
            this.cboOrderState.Size = new System.Drawing.Size(120, 24);
            this.cboOrderState.TabIndex = 1;
            this.cboOrderState.SelectedIndexChanged += new System.EventHandler(this.cboF3_SelectedIndexChanged);
            // 
            // labBuySellF3
            // 
            this.labBuySellF3.AutoSize = true;
            this.labBuySellF3.Location = new System.Drawing.Point(640, 11);
            this.labBuySellF3.Name = "labBuySellF3";
            this.labBuySellF3.Size = new System.Drawing.Size(60, 18);
            this.labBuySellF3.TabIndex = 0;
            this.labBuySellF3.Text = "买卖";
            // 
            // cboBuySell
            // 
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.Location = new System.Drawing.Point(710, 8);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(120, 24);
            this.cboBuySell.TabIndex = 1;
            this.cboBuySell.SelectedIndexChanged += new System.EventHandler(this.cboF3_SelectedIndexChanged);
            // 
            // labOpenCloseF3
            // 
            this.labOpenCloseF3.AutoSize = true;
            this.labOpenCloseF3.Location = new System.Drawing.Point(850, 11);
            this.labOpenCloseF3.Name = "labOpenCloseF3";
            this.labOpenCloseF3.Size = new System.Drawing.Size(60, 18);
            this.labOpenCloseF3.TabIndex = 0;
            this.labOpenCloseF3.Text = "开平";
            // 
            // cboOpenClose
            // 
            this.cboOpenClose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOpenClose.Location = new System.Drawing.Point(920, 8);
            this.cboOpenClose.Name = "cboOpenClose";
            this.cboOpenClose.Size = new System.Drawing.Size(120, 24);
            this.cboOpenClose.TabIndex = 1;
            this.cboOpenClose.SelectedIndexChanged += new System.EventHandler(this.cboF3_SelectedIndexChanged);
            // 
            // btnQueryF3
            // 
            this.btnQueryF3.Location = new System.Drawing.Point(1060, 6);
            this.btnQueryF3.Name = "btnQueryF3";
            this.btnQueryF3.Size = new System.Drawing.Size(70, 28);
            this.btnQueryF3.TabIndex = 2;
            this.btnQueryF3.Text = "查询";
            this.btnQueryF3.UseVisualStyleBackColor = false;
            this.btnQueryF3.Click += new System.EventHandler(this.btnQueryF3_Click);
            // 
            // btnResetF3
            // 
            this.btnResetF3.Location = new System.Drawing.Point(1140, 6);
            this.btnResetF3.Name = "btnResetF3";
            this.btnResetF3.Size = new System.Drawing.Size(70, 28);
            this.btnResetF3.TabIndex = 2;
            this.btnResetF3.Text = "重置";
            this.btnResetF3.UseVisualStyleBackColor = false;
            this.btnResetF3.Click += new System.EventHandler(this.btnResetF3_Click);
            // 
            // dgvOrderF3
            // 
            this.dgvOrderF3.AllowUserToAddRows = false;
            this.dgvOrderF3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOrderF3.Location = new System.Drawing.Point(0, 0);
            this.dgvOrderF3.Name = "dgvOrderF3";
            this.dgvOrderF3.Size = new System.Drawing.Size(1272, 326);
            this.dgvOrderF3.TabIndex = 0;
            this.dgvOrderF3.ContextMenuStrip = this.contextMenuStripOrderF3;
            this.dgvOrderF3.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvOrderF3_ColumnHeaderMouseClick);
            // 
            // pnlTradeQuery
            // 
            this.pnlTradeQuery.Controls.Add(this.dgvTradeF4);
            this.pnlTradeQuery.Controls.Add(this.pnlTradeQueryCondition);
            this.pnlTradeQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTradeQuery.Location = new System.Drawing.Point(0, 0);
            this.pnlTradeQuery.Name = "pnlTradeQuery";
            this.pnlTradeQuery.Size = new System.Drawing.Size(1272, 366);
            this.pnlTradeQuery.TabIndex = 0;
            // 
            // pnlTradeQueryCondition
            // 
            this.pnlTradeQueryCondition.Controls.Add(this.labCommodityF4);
            this.pnlTradeQueryCondition.Controls.Add(this.cboCommodityNameF4);
            this.pnlTradeQueryCondition.Controls.Add(this.labBuySellF4);
            this.pnlTradeQueryCondition.Controls.Add(this.cboBuySellF4);
            this.pnlTradeQueryCondition.Controls.Add(this.labOpenCloseF4);
            this.pnlTradeQueryCondition.Controls.Add(this.cboOpenCloseF4);
            this.pnlTradeQueryCondition.Controls.Add(this.btnQueryF4);
            this.pnlTradeQueryCondition.Controls.Add(this.btnResetF4);
            this.pnlTradeQueryCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTradeQueryCondition.Location = new System.Drawing.Point(0, 0);
            this.pnlTradeQueryCondition.Name = "pnlTradeQueryCondition";
            this.pnlTradeQueryCondition.Size = new System.Drawing.Size(1272, 40);
            this.pnlTradeQueryCondition.TabIndex = 1;
            // 
            // labCommodityF4
            // 
            this.labCommodityF4.AutoSize = true;
            this.labCommodityF4.Location = new System.Drawing.Point(10, 11);
            this.labCommodityF4.Name = "labCommodityF4";
            this.labCommodityF4.Size = new System.Drawing.Size(60, 18);
            this.labCommodityF4.TabIndex = 0;
            this.labCommodityF4.Text = "商品";
            // 
            // cboCommodityNameF4
            // 
            this.cboCommodityNameF4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCommodityNameF4.Location = new System.Drawing.Point(80, 8);
            this.cboCommodityNameF4.Name = "cboCommodityNameF4";
            this.cboCommodityNameF4.Size = new System.Drawing.Size(120, 24);
            this.cboCommodityNameF4.TabIndex = 1;
            this.cboCommodityNameF4.SelectedIndexChanged += new System.EventHandler(this.cboF4_SelectedIndexChanged);
            // 
            // labBuySellF4
            // 
            this.labBuySellF4.AutoSize = true;
            this.labBuySellF4.Location = new System.Drawing.Point(220, 11);
            this.labBuySellF4.Name = "labBuySellF4";
            this.labBuySellF4.Size = new System.Drawing.Size(60, 18);
            this.labBuySellF4.TabIndex = 0;
            this.labBuySellF4.Text = "买卖";
            // 
            // cboBuySellF4
            // 
            this.cboBuySellF4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySellF4.Location = new System.Drawing.Point(290, 8);
            this.cboBuySellF4.Name = "cboBuySellF4";
            this.cboBuySellF4.Size = new System.Drawing.Size(120, 24);
            this.cboBuySellF4.TabIndex = 1;
            this.cboBuySellF4.SelectedIndexChanged += new System.EventHandler(this.cboF4_SelectedIndexChanged);
            // 
            // labOpenCloseF4
            // 
            this.labOpenCloseF4.AutoSize = true;
            this.labOpenCloseF4.Location = new System.Drawing.Point(430, 11);
            this.labOpenCloseF4.Name = "labOpenCloseF4";
            this.labOpenCloseF4.Size = new System.Drawing.Size(60, 18);
            this.labOpenCloseF4.TabIndex = 0;
            this.labOpenCloseF4.Text = "开平";
            // 
            // cboOpenCloseF4
            // 
            this.cboOpenCloseF4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOpenCloseF4.Location = new System.Drawing.Point(500, 8);
            this.cboOpenCloseF4.Name = "cboOpenCloseF4";
            this.cboOpenCloseF4.Size = new System.Drawing.Size(120, 24);
            this.cboOpenCloseF4.TabIndex = 1;
            this.cboOpenCloseF4.SelectedIndexChanged += new System.EventHandler(this.cboF4_SelectedIndexChanged);
            // 
            // btnQueryF4
            // 
            this.btnQueryF4.Location = new System.Drawing.Point(640, 6);
            this.btnQueryF4.Name = "btnQueryF4";
            this.btnQueryF4.Size = new System.Drawing.Size(70, 28);
            this.btnQueryF4.TabIndex = 2;
            this.btnQueryF4.Text = "查询";
            this.btnQueryF4.UseVisualStyleBackColor = false;
            this.btnQueryF4.Click += new System.EventHandler(this.btnQueryF4_Click);
            // 
            // btnResetF4
            // 
            this.btnResetF4.Location = new System.Drawing.Point(720, 6);
            this.btnResetF4.Name = "btnResetF4";
            this.btnResetF4.Size = new System.Drawing.Size(70, 28);
            this.btnResetF4.TabIndex = 2;
            this.btnResetF4.Text = "重置";
            this.btnResetF4.UseVisualStyleBackColor = false;
            this.btnResetF4.Click += new System.EventHandler(this.btnResetF4_Click);
            // 
            // dgvTradeF4
            // 
            this.dgvTradeF4.AllowUserToAddRows = false;
            this.dgvTradeF4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTradeF4.Location = new System.Drawing.Point(0, 0);
            this.dgvTradeF4.Name = "dgvTradeF4";
            this.dgvTradeF4.Size = new System.Drawing.Size(1272, 326);
            this.dgvTradeF4.TabIndex = 0;
            this.dgvTradeF4.ContextMenuStrip = this.contextMenuStripTradeF4;
            this.dgvTradeF4.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTradeF4_ColumnHeaderMouseClick);
            // 
            // pnlHoldDetail
            // 
            this.pnlHoldDetail.Controls.Add(this.dgvHoldDetailF5);
            this.pnlHoldDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHoldDetail.Location = new System.Drawing.Point(0, 0);
            this.pnlHoldDetail.Name = "pnlHoldDetail";
            this.pnlHoldDetail.Size = new System.Drawing.Size(1272, 366);
            this.pnlHoldDetail.TabIndex = 0;
            // 
            // dgvHoldDetailF5
            // 
            this.dgvHoldDetailF5.AllowUserToAddRows = false;
            this.dgvHoldDetailF5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHoldDetailF5.Location = new System.Drawing.Point(0, 0);
            this.dgvHoldDetailF5.Name = "dgvHoldDetailF5";
            this.dgvHoldDetailF5.Size = new System.Drawing.Size(1272, 366);
            this.dgvHoldDetailF5.TabIndex = 0;
            this.dgvHoldDetailF5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvHoldDetailF5_MouseDown);
            this.dgvHoldDetailF5.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHoldDetailF5_CellMouseDown);
            this.dgvHoldDetailF5.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHoldDetailF5_CellMouseDoubleClick);
            this.dgvHoldDetailF5.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHoldDetailF5_ColumnHeaderMouseClick);
            this.dgvHoldDetailF5.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvHoldDetailF5_CellFormatting);
            // 
            // pnlHold
            // 
            this.pnlHold.Controls.Add(this.dgvHold);
            this.pnlHold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHold.Location = new System.Drawing.Point(0, 0);
            this.pnlHold.Name = "pnlHold";
            this.pnlHold.Size = new System.Drawing.Size(1272, 366);
            this.pnlHold.TabIndex = 0;
            // 
            // dgvHold
            // 
            this.dgvHold.AllowUserToAddRows = false;
            this.dgvHold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHold.Location = new System.Drawing.Point(0, 0);
            this.dgvHold.Name = "dgvHold";
            this.dgvHold.Size = new System.Drawing.Size(1272, 366);
            this.dgvHold.TabIndex = 0;
            this.dgvHold.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvHold_MouseDown);
            this.dgvHold.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHold_CellMouseDown);
            this.dgvHold.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHold_CellMouseDoubleClick);
            this.dgvHold.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHold_ColumnHeaderMouseClick);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Size = new System.Drawing.Size(1272, 366);
            this.splitContainer4.SplitterDistance = 250;
            this.splitContainer4.TabIndex = 0;
            this.splitContainer4.Panel1.Controls.Add(this.pnlFirmInfoFlag);
            this.splitContainer4.Panel2.Controls.Add(this.pnlFirmInfo);
            // 
            // pnlFirmInfoFlag
            // 
            this.pnlFirmInfoFlag.Controls.Add(this.labFirmIDFlag);
            this.pnlFirmInfoFlag.Controls.Add(this.labFirmIDFlagValue);
            this.pnlFirmInfoFlag.Controls.Add(this.labFirmStatusFlag);
            this.pnlFirmInfoFlag.Controls.Add(this.labFirmStatusFlagValue);
            this.pnlFirmInfoFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFirmInfoFlag.Location = new System.Drawing.Point(0, 0);
            this.pnlFirmInfoFlag.Name = "pnlFirmInfoFlag";
            this.pnlFirmInfoFlag.Size = new System.Drawing.Size(250, 366);
            this.pnlFirmInfoFlag.TabIndex = 0;
            // 
            // labFirmIDFlag
            // 
            this.labFirmIDFlag.AutoSize = true;
            this.labFirmIDFlag.Location = new System.Drawing.Point(10, 20);
            this.labFirmIDFlag.Name = "labFirmIDFlag";
            this.labFirmIDFlag.Size = new System.Drawing.Size(60, 18);
            this.labFirmIDFlag.TabIndex = 0;
            this.labFirmIDFlag.Text = "账户：";
            // 
            // labFirmIDFlagValue
            // 
            this.labFirmIDFlagValue.AutoSize = true;
            this.labFirmIDFlagValue.Location = new System.Drawing.Point(80, 20);
            this.labFirmIDFlagValue.Name = "labFirmIDFlagValue";
            this.labFirmIDFlagValue.Size = new System.Drawing.Size(60, 18);
            this.labFirmIDFlagValue.TabIndex = 1;
            this.labFirmIDFlagValue.Text = "";
            // 
            // labFirmStatusFlag
            // 
            this.labFirmStatusFlag.AutoSize = true;
            this.labFirmStatusFlag.Location = new System.Drawing.Point(10, 50);
            this.labFirmStatusFlag.Name = "labFirmStatusFlag";
            this.labFirmStatusFlag.Size = new System.Drawing.Size(60, 18);
            this.labFirmStatusFlag.TabIndex = 2;
            this.labFirmStatusFlag.Text = "状态：";
            // 
            // labFirmStatusFlagValue
            // 
            this.labFirmStatusFlagValue.AutoSize = true;
            this.labFirmStatusFlagValue.Location = new System.Drawing.Point(80, 50);
            this.labFirmStatusFlagValue.Name = "labFirmStatusFlagValue";
            this.labFirmStatusFlagValue.Size = new System.Drawing.Size(60, 18);
            this.labFirmStatusFlagValue.TabIndex = 3;
            this.labFirmStatusFlagValue.Text = "";
            // 
            // pnlFirmInfo
            // 
            this.pnlFirmInfo.AutoScroll = true;
            this.pnlFirmInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFirmInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlFirmInfo.Name = "pnlFirmInfo";
            this.pnlFirmInfo.Size = new System.Drawing.Size(1018, 366);
            this.pnlFirmInfo.TabIndex = 0;
            this.pnlFirmInfo.Resize += new System.EventHandler(this.pnlFirmInfo_Resize);
            this.pnlFirmInfo.SizeChanged += new System.EventHandler(this.pnlFirmInfo_SizeChanged);
            // 
            // pnlCommodityInfo
            // 
            this.pnlCommodityInfo.Controls.Add(this.pnlCommodityControl);
            this.pnlCommodityInfo.Controls.Add(this.pnlCommodityFlag);
            this.pnlCommodityInfo.Controls.Add(this.pnlCommodityCondition);
            this.pnlCommodityInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCommodityInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlCommodityInfo.Name = "pnlCommodityInfo";
            this.pnlCommodityInfo.Size = new System.Drawing.Size(1272, 366);
            this.pnlCommodityInfo.TabIndex = 0;
            // 
            // pnlCommodityCondition
            // 
            this.pnlCommodityCondition.Controls.Add(this.labCommodityF8);
            this.pnlCommodityCondition.Controls.Add(this.cboCommodityNameF8);
            this.pnlCommodityCondition.Controls.Add(this.btnQueryF8);
            this.pnlCommodityCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCommodityCondition.Location = new System.Drawing.Point(0, 0);
            this.pnlCommodityCondition.Name = "pnlCommodityCondition";
            this.pnlCommodityCondition.Size = new System.Drawing.Size(1272, 40);
            this.pnlCommodityCondition.TabIndex = 2;
            // 
            // labCommodityF8
            // 
            this.labCommodityF8.AutoSize = true;
            this.labCommodityF8.Location = new System.Drawing.Point(10, 11);
            this.labCommodityF8.Name = "labCommodityF8";
            this.labCommodityF8.Size = new System.Drawing.Size(60, 18);
            this.labCommodityF8.TabIndex = 0;
            this.labCommodityF8.Text = "选择商品";
            // 
            // cboCommodityNameF8
            // 
            this.cboCommodityNameF8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCommodityNameF8.Location = new System.Drawing.Point(90, 8);
            this.cboCommodityNameF8.Name = "cboCommodityNameF8";
            this.cboCommodityNameF8.Size = new System.Drawing.Size(160, 24);
            this.cboCommodityNameF8.TabIndex = 1;
            this.cboCommodityNameF8.SelectedIndexChanged += new System.EventHandler(this.cboCommodityNameF8_SelectedIndexChanged);
            // 
            // btnQueryF8
            // 
            this.btnQueryF8.Location = new System.Drawing.Point(270, 6);
            this.btnQueryF8.Name = "btnQueryF8";
            this.btnQueryF8.Size = new System.Drawing.Size(70, 28);
            this.btnQueryF8.TabIndex = 2;
            this.btnQueryF8.Text = "查询";
            this.btnQueryF8.UseVisualStyleBackColor = false;
            this.btnQueryF8.Click += new System.EventHandler(this.btnQueryF8_Click);
            // 
            // pnlCommodityFlag
            // 
            this.pnlCommodityFlag.Controls.Add(this.labCommodityFlagID);
            this.pnlCommodityFlag.Controls.Add(this.labCommodityFlagIDValue);
            this.pnlCommodityFlag.Controls.Add(this.labCommodityFlagName);
            this.pnlCommodityFlag.Controls.Add(this.labCommodityFlagNameValue);
            this.pnlCommodityFlag.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCommodityFlag.Location = new System.Drawing.Point(0, 40);
            this.pnlCommodityFlag.Name = "pnlCommodityFlag";
            this.pnlCommodityFlag.Size = new System.Drawing.Size(1272, 36);
            this.pnlCommodityFlag.TabIndex = 1;
            // 
            // labCommodityFlagID
            // 
            this.labCommodityFlagID.AutoSize = true;
            this.labCommodityFlagID.Location = new System.Drawing.Point(10, 9);
            this.labCommodityFlagID.Name = "labCommodityFlagID";
            this.labCommodityFlagID.Size = new System.Drawing.Size(80, 18);
            this.labCommodityFlagID.TabIndex = 0;
            this.labCommodityFlagID.Text = "商品代码：";
            // 
            // labCommodityFlagIDValue
            // 
            this.labCommodityFlagIDValue.AutoSize = true;
            this.labCommodityFlagIDValue.Location = new System.Drawing.Point(100, 9);
            this.labCommodityFlagIDValue.Name = "labCommodityFlagIDValue";
            this.labCommodityFlagIDValue.Size = new System.Drawing.Size(80, 18);
            this.labCommodityFlagIDValue.TabIndex = 1;
            this.labCommodityFlagIDValue.Text = "";
            // 
            // labCommodityFlagName
            // 
            this.labCommodityFlagName.AutoSize = true;
            this.labCommodityFlagName.Location = new System.Drawing.Point(300, 9);
            this.labCommodityFlagName.Name = "labCommodityFlagName";
            this.labCommodityFlagName.Size = new System.Drawing.Size(80, 18);
            this.labCommodityFlagName.TabIndex = 2;
            this.labCommodityFlagName.Text = "商品名称：";
            // 
            // labCommodityFlagNameValue
            // 
            this.labCommodityFlagNameValue.AutoSize = true;
            this.labCommodityFlagNameValue.Location = new System.Drawing.Point(390, 9);
            this.labCommodityFlagNameValue.Name = "labCommodityFlagNameValue";
            this.labCommodityFlagNameValue.Size = new System.Drawing.Size(80, 18);
            this.labCommodityFlagNameValue.TabIndex = 3;
            this.labCommodityFlagNameValue.Text = "";
            this.labCommodityFlagIDValue.MouseEnter += new System.EventHandler(this.labCommodityFlagIDValue_MouseEnter);
            this.labCommodityFlagIDValue.MouseLeave += new System.EventHandler(this.labCommodityFlagIDValue_MouseLeave);
            // 
            // pnlCommodityControl
            // 
            this.pnlCommodityControl.AutoScroll = true;
            this.pnlCommodityControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCommodityControl.Location = new System.Drawing.Point(0, 76);
            this.pnlCommodityControl.Name = "pnlCommodityControl";
            this.pnlCommodityControl.Size = new System.Drawing.Size(1272, 290);
            this.pnlCommodityControl.TabIndex = 0;
            this.pnlCommodityControl.Resize += new System.EventHandler(this.pnlCommodityControl_Resize);
            // 
            // panDeliveryApply
            // 
            this.panDeliveryApply.Controls.Add(this.dgvDeliveryApply);
            this.panDeliveryApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDeliveryApply.Location = new System.Drawing.Point(0, 0);
            this.panDeliveryApply.Name = "panDeliveryApply";
            this.panDeliveryApply.Size = new System.Drawing.Size(1272, 366);
            this.panDeliveryApply.TabIndex = 0;
            // 
            // dgvDeliveryApply
            // 
            this.dgvDeliveryApply.AllowUserToAddRows = false;
            this.dgvDeliveryApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDeliveryApply.Location = new System.Drawing.Point(0, 0);
            this.dgvDeliveryApply.Name = "dgvDeliveryApply";
            this.dgvDeliveryApply.Size = new System.Drawing.Size(1272, 366);
            this.dgvDeliveryApply.TabIndex = 0;
            this.dgvDeliveryApply.ContextMenuStrip = this.contextMenuStripDeliveryApplyF9;
            // 
            // pnlAlert
            // 
            this.pnlAlert.Controls.Add(this.dgvAlertInfo);
            this.pnlAlert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAlert.Location = new System.Drawing.Point(0, 0);
            this.pnlAlert.Name = "pnlAlert";
            this.pnlAlert.Size = new System.Drawing.Size(1272, 366);
            this.pnlAlert.TabIndex = 0;
            // 
            // dgvAlertInfo
            // 
            this.dgvAlertInfo.AllowUserToAddRows = false;
            this.dgvAlertInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAlertInfo.Location = new System.Drawing.Point(0, 0);
            this.dgvAlertInfo.Name = "dgvAlertInfo";
            this.dgvAlertInfo.Size = new System.Drawing.Size(1272, 366);
            this.dgvAlertInfo.TabIndex = 0;
            this.dgvAlertInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvAlertInfo_MouseDown);
            this.dgvAlertInfo.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAlertInfo_CellMouseDown);
            this.dgvAlertInfo.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvAlertInfo_CellMouseDoubleClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.splitContainerAll);
            this.Controls.Add(this.pnlTopMenu);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "交易";
            this.Load += new System.EventHandler(this.MainWindows_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.VisibleChanged += new System.EventHandler(this.MainForm_VisibleChanged);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldDetailF2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderF2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerHold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemberFund)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderF3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeF4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldDetailF5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlertInfo)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitHQ.Panel1.ResumeLayout(false);
            this.splitHQ.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitHQ)).EndInit();
            this.splitHQ.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainerAll.Panel1.ResumeLayout(false);
            this.splitContainerAll.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAll)).EndInit();
            this.splitContainerAll.ResumeLayout(false);
            this.tabControlEx1.ResumeLayout(false);
            this.pnlTopMenu.ResumeLayout(false);
            this.pnlTopMenu.PerformLayout();
            this.ResumeLayout(false);
        }

        private void SetControlsColor()
        {
            btnHQAnalyze.FlatAppearance.BorderColor = SYSCommon.Library.SysColors.BackColor;
            btnHQAnalyze.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.QutoTopButtonMoveBackColor;
            btnOpenWarehouse.FlatAppearance.BorderColor = SYSCommon.Library.SysColors.BackColor;
            btnOpenWarehouse.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.QutoTopButtonMoveBackColor;
            btnCloseWarehouse.FlatAppearance.BorderColor = SYSCommon.Library.SysColors.BackColor;
            btnCloseWarehouse.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.QutoTopButtonMoveBackColor;
            btnAlert.FlatAppearance.BorderColor = SYSCommon.Library.SysColors.BackColor;
            btnAlert.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.QutoTopButtonMoveBackColor;
            btnConfig.FlatAppearance.BorderColor = SYSCommon.Library.SysColors.BackColor;
            btnConfig.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.QutoTopButtonMoveBackColor;

            splitHQ.BackColor = SYSCommon.Library.SysColors.SplitContainerBackColor;
            splitHQ.Panel2.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitHQ.Panel1.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitContainerAll.Panel2.BackColor = SYSCommon.Library.SysColors.BackColor;

            labHoldDetail.ForeColor = SYSCommon.Library.SysColors.QuoteDgvTitleForeColor;
            labHoldDetail.BackColor = SYSCommon.Library.SysColors.QutoF2HoldDetailBackColor;
            labZhiJianOrder.ForeColor = SYSCommon.Library.SysColors.QuoteDgvTitleForeColor;
            labZhiJianOrder.BackColor = SYSCommon.Library.SysColors.QutoF2HoldDetailBackColor;
            labCustomerHold.ForeColor = SYSCommon.Library.SysColors.QuoteDgvTitleForeColor;
            labCustomerHold.BackColor = SYSCommon.Library.SysColors.QutoF2HoldDetailBackColor;

            labMemberFund.ForeColor = SYSCommon.Library.SysColors.QuoteDgvTitleForeColor;
            labMemberFund.BackColor = SYSCommon.Library.SysColors.QutoF2HoldDetailBackColor;

            splitContainer3.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitContainer3.Panel1.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
            splitContainer3.Panel2.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
            splitContainer2.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitContainer2.Panel1.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
            splitContainer2.Panel2.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
            splitContainer1.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitContainer1.Panel1.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitContainer1.Panel2.BackColor = SYSCommon.Library.SysColors.BackColor;

            splitContainer4.BackColor = SYSCommon.Library.SysColors.SplitContainerBackColor;
            splitContainer4.Panel1.BackColor = SYSCommon.Library.SysColors.BackColor;
            splitContainer4.Panel2.BackColor = SYSCommon.Library.SysColors.BackColor;
            tabControlEx1.BackColor = SYSCommon.Library.SysColors.BackColor;
            BackColor = SYSCommon.Library.SysColors.SplitContainerBackColor;
            pnlTopMenu.BackColor = SYSCommon.Library.SysColors.BackColor;
            pnlTopMenu.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            tabControlEx1.TabPagePadding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            tabControlEx1.TabHeaderBackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
            tabControlEx1.TabHeaderSelectedBackColor = SYSCommon.Library.SysColors.TabHeaderSelectedBackColor;
            tabControlEx1.TabHeaderForeColor = SYSCommon.Library.SysColors.TabHeaderForeColor;
            tabControlEx1.TabTitleSplitColor = SYSCommon.Library.SysColors.TabHeaderSplitColor;

            pnlOrderQuery.BackColor = SYSCommon.Library.SysColors.BackColor;
            pnlTradeQuery.BackColor = SYSCommon.Library.SysColors.BackColor;
            pnlCommodityFlag.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
            pnlCommodityInfo.BackColor = SYSCommon.Library.SysColors.BackColor;
            labCommodityF8.BackColor = SYSCommon.Library.SysColors.BackColor;
            labCommodityF8.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            pnlFirmInfoFlag.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;

            foreach (System.Windows.Forms.Control c in pnlTopMenu.Controls)
            {
                if (c is System.Windows.Forms.Label)
                {
                    c.ForeColor = SYSCommon.Library.SysColors.ForeColor;
                }
            }
            // 遍历所有Tab页
            for (int i = 0; i < tabControlEx1.TabPages.Count; i++)
            {
                tabControlEx1.TabPages[i].BackColor = SYSCommon.Library.SysColors.BackColor;
            }
            foreach (System.Windows.Forms.Control control in pnlOrderQueryCondition.Controls)
            {
                control.BackColor = SYSCommon.Library.SysColors.BackColor;
                control.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            }
            foreach (System.Windows.Forms.Control control in pnlTradeQueryCondition.Controls)
            {
                control.BackColor = SYSCommon.Library.SysColors.BackColor;
                control.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            }
            foreach (System.Windows.Forms.Control control in pnlCommodityFlag.Controls)
            {
                control.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
                control.ForeColor = SYSCommon.Library.SysColors.TabHeaderForeColor;
            }
            foreach (System.Windows.Forms.Control control in pnlFirmInfoFlag.Controls)
            {
                control.BackColor = SYSCommon.Library.SysColors.TabHeaderBackColor;
                control.ForeColor = SYSCommon.Library.SysColors.TabHeaderForeColor;
            }

            cboBuySell.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboBuySell.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboBuySell.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboBuySellF4.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboBuySellF4.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboBuySellF4.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;

            cboCommodityName.IsShowBorderColor = true;
            cboOrderType.IsShowBorderColor = true;
            cboOrderState.IsShowBorderColor = true;
            cboBuySell.IsShowBorderColor = true;
            cboOpenClose.IsShowBorderColor = true;
            cboCommodityName.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOrderType.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOrderState.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboBuySell.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOpenClose.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboCommodityName.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboCommodityName.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboCommodityName.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;

            cboCommodityNameF4.IsShowBorderColor = true;
            cboOpenCloseF4.IsShowBorderColor = true;
            cboBuySellF4.IsShowBorderColor = true;
            cboCommodityNameF8.IsShowBorderColor = true;

            cboCommodityNameF4.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOpenCloseF4.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboBuySellF4.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboCommodityNameF8.MouseOverBorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboCommodityNameF4.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboCommodityNameF4.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboCommodityNameF4.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboCommodityNameF8.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboCommodityNameF8.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboCommodityNameF8.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboCommodityNameF8.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            cboOpenClose.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboOpenClose.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboOpenClose.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOpenCloseF4.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboOpenCloseF4.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOpenCloseF4.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboOrderState.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboOrderState.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboOrderState.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;
            cboOrderType.BaseColor = SYSCommon.Library.SysColors.CboBaseColor;
            cboOrderType.ArrowColor = SYSCommon.Library.SysColors.CboArrowColor;
            cboOrderType.BorderColor = SYSCommon.Library.SysColors.CboBorderColor;

            cboBuySell.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboBuySellF4.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboCommodityName.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboCommodityNameF4.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboCommodityNameF8.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboOpenClose.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboOpenCloseF4.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboOrderState.BackColor = SYSCommon.Library.SysColors.CboBackColor;
            cboOrderType.BackColor = SYSCommon.Library.SysColors.CboBackColor;

            btnQueryF3.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF3.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF3.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            btnQueryF3.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            btnResetF3.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.ButtonMouseMoveColor;
            btnResetF3.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.ButtonMouseMoveColor;
            btnResetF3.BackColor = SYSCommon.Library.SysColors.ButtonBackColor;
            btnResetF3.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            btnQueryF4.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF4.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF4.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            btnQueryF4.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;
            btnResetF4.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.ButtonMouseMoveColor;
            btnResetF4.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.ButtonMouseMoveColor;
            btnResetF4.BackColor = SYSCommon.Library.SysColors.ButtonBackColor;
            btnResetF4.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;

            btnQueryF8.BackColor = SYSCommon.Library.SysColors.SelectButtonBackColor;
            btnQueryF8.FlatAppearance.MouseOverBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF8.FlatAppearance.MouseDownBackColor = SYSCommon.Library.SysColors.SelectButtonMouseMoveBackColor;
            btnQueryF8.ForeColor = SYSCommon.Library.SysColors.ButtonForeColor;

            labBroder.BackColor = SYSCommon.Library.SysColors.SplitContainerBackColor;
        }
        private void InitButtonImage()
        {
            Icon = SYSCommon.CommonMemoryData.GetInstance().SysConfigInfo.SysIcon;
            btnHQAnalyze.Image = SYSCommon.Library.ControlLayout.ResizeImage(new System.Drawing.Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/hQAnalyzeP.png"));
            btnOpenWarehouse.Image = SYSCommon.Library.ControlLayout.ResizeImage(new System.Drawing.Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/OpenWarehouse.png"));
            btnCloseWarehouse.Image = SYSCommon.Library.ControlLayout.ResizeImage(new System.Drawing.Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/CloseWarehouse.png"));
            btnAlert.Image = SYSCommon.Library.ControlLayout.ResizeImage(new System.Drawing.Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/Alert.png"));
            btnConfig.Image = SYSCommon.Library.ControlLayout.ResizeImage(new System.Drawing.Bitmap(SYSCommon.CommonMemoryData.GetInstance().SkinColorURL + "Image/Config.png"));
        }
    }
}
