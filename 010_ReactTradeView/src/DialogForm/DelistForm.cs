/*
 * Builds the delist dialog on OrderFormBase: InitializeComponent lays out the boxes, Load fills
 * them, BindTextBoxHQ follows quotes, and CheckPrice and GetOrderCondition supply the price check
 * and the order. Callers must set CurrentCommodityID, CurrentBuySell and TradeType after
 * construction and before the form loads, because Load reads them once. A market delist refreshes
 * a disabled price box from quotes; a limit delist fills the box once and leaves it for the user
 * to edit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyNumericUpDown;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService;
using ReactService.Enum;
using ReactService.Handle;
using ReactService.VO;
using ReactTradeView.Library;
using SYSCommon;
using SYSCommon.Library;
using UtilCommon;

namespace ReactTradeView.DialogForm
{
    /// <summary>
    /// 摘牌单：对行情列表或报价牌选中的挂牌下建仓单（委托类型 1）。市价摘牌按当前行情价，
    /// 指价摘牌由用户输入价格。商品和买卖方向由调用方给定；提交成功后 IsButtonOKOrCancel 为 true。
    /// </summary>
    public class DelistForm : OrderFormBase
    {
        #region 参数字段
        /// <summary>
        /// The listing row the dialog was opened for; it gives the listing number, a fallback
        /// commodity name and the partial-trade flags.
        /// </summary>
        private ReactTradeView.VO.OrderShowInfo orderShowInfo;
        private string currentCommodityID = string.Empty;
        /// <summary>
        /// Sides are kept as the EBuySell value's number text and compared as strings; this default
        /// makes the form a buy delist.
        /// </summary>
        private string currentBuySell = ((int)EBuySell.Buy).ToString("d");
        private ETradeType tradeType = ETradeType.Market;
        #endregion

        #region 控件
        private Label labCommodity;
        private TextBox txtCommodity;
        private Label labOtherID;
        private TextBox txtOtherID;
        private Label labBuySell;
        private TextBox txtBuySell;
        private Label labPrice;
        private NumericUpDownEx nudUpDownPrice;
        private Label labQty;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public DelistForm(MainForm mainForm, ReactTradeView.VO.OrderShowInfo order)
            : base(mainForm, "摘牌", "摘牌")
        {
            InitializeComponent();
            this.orderShowInfo = order;
        }

        /// <summary>
        /// 当前买卖方向（1 买 2 卖）
        /// </summary>
        public string CurrentBuySell
        {
            get { return currentBuySell; }
            set { currentBuySell = value; }
        }

        /// <summary>
        /// 当前商品代码
        /// </summary>
        public string CurrentCommodityID
        {
            get { return currentCommodityID; }
            set { currentCommodityID = value; }
        }

        /// <summary>
        /// 摘牌类型：市价或指价
        /// </summary>
        public ETradeType TradeType
        {
            get { return tradeType; }
            set { tradeType = value; }
        }

        /// <summary>
        /// The price box starts with two decimals until Load applies the commodity's precision.
        /// </summary>
        private void InitializeComponent()
        {
            this.labCommodity = new System.Windows.Forms.Label();
            this.txtCommodity = new System.Windows.Forms.TextBox();
            this.labOtherID = new System.Windows.Forms.Label();
            this.txtOtherID = new System.Windows.Forms.TextBox();
            this.labBuySell = new System.Windows.Forms.Label();
            this.txtBuySell = new System.Windows.Forms.TextBox();
            this.labPrice = new System.Windows.Forms.Label();
            this.nudUpDownPrice = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.labQty = new System.Windows.Forms.Label();
            this.nudUpDownQty = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.BeginInitializeOrderForm(this.labCommodity, this.txtCommodity, this.labOtherID, this.txtOtherID, this.labBuySell, this.txtBuySell,
                                          this.labPrice, this.nudUpDownPrice, this.labQty, this.nudUpDownQty);
            // 
            // labCommodity
            // 
            this.labCommodity.AutoSize = true;
            this.labCommodity.Location = new System.Drawing.Point(20, 23);
            this.labCommodity.Name = "labCommodity";
            this.labCommodity.Size = new System.Drawing.Size(65, 12);
            this.labCommodity.TabIndex = 0;
            this.labCommodity.Text = "商品：";
            // 
            // txtCommodity
            // 
            this.txtCommodity.Location = new System.Drawing.Point(110, 20);
            this.txtCommodity.ReadOnly = true;
            this.txtCommodity.Name = "txtCommodity";
            this.txtCommodity.Size = new System.Drawing.Size(200, 21);
            this.txtCommodity.TabIndex = 1;
            // 
            // labOtherID
            // 
            this.labOtherID.AutoSize = true;
            this.labOtherID.Location = new System.Drawing.Point(20, 58);
            this.labOtherID.Name = "labOtherID";
            this.labOtherID.Size = new System.Drawing.Size(65, 12);
            this.labOtherID.TabIndex = 2;
            this.labOtherID.Text = "挂牌编号：";
            // 
            // txtOtherID
            // 
            this.txtOtherID.Location = new System.Drawing.Point(110, 55);
            this.txtOtherID.ReadOnly = true;
            this.txtOtherID.Name = "txtOtherID";
            this.txtOtherID.Size = new System.Drawing.Size(200, 21);
            this.txtOtherID.TabIndex = 3;
            // 
            // labBuySell
            // 
            this.labBuySell.AutoSize = true;
            this.labBuySell.Location = new System.Drawing.Point(20, 93);
            this.labBuySell.Name = "labBuySell";
            this.labBuySell.Size = new System.Drawing.Size(65, 12);
            this.labBuySell.TabIndex = 4;
            this.labBuySell.Text = "买卖方向：";
            // 
            // txtBuySell
            // 
            this.txtBuySell.Location = new System.Drawing.Point(110, 90);
            this.txtBuySell.ReadOnly = true;
            this.txtBuySell.Name = "txtBuySell";
            this.txtBuySell.Size = new System.Drawing.Size(200, 21);
            this.txtBuySell.TabIndex = 5;
            // 
            // labPrice
            // 
            this.labPrice.AutoSize = true;
            this.labPrice.Location = new System.Drawing.Point(20, 128);
            this.labPrice.Name = "labPrice";
            this.labPrice.Size = new System.Drawing.Size(65, 12);
            this.labPrice.TabIndex = 6;
            this.labPrice.Text = "价格：";
            // 
            // nudUpDownPrice
            // 
            this.nudUpDownPrice.Location = new System.Drawing.Point(110, 125);
            this.nudUpDownPrice.DecimalPlaces = 2;
            this.nudUpDownPrice.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudUpDownPrice.Name = "nudUpDownPrice";
            this.nudUpDownPrice.Size = new System.Drawing.Size(200, 21);
            this.nudUpDownPrice.TabIndex = 7;
            // 
            // labQty
            // 
            this.labQty.AutoSize = true;
            this.labQty.Location = new System.Drawing.Point(20, 163);
            this.labQty.Name = "labQty";
            this.labQty.Size = new System.Drawing.Size(65, 12);
            this.labQty.TabIndex = 8;
            this.labQty.Text = "数量：";
            // 
            // nudUpDownQty
            // 
            this.nudUpDownQty.Location = new System.Drawing.Point(110, 160);
            this.nudUpDownQty.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudUpDownQty.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudUpDownQty.Name = "nudUpDownQty";
            this.nudUpDownQty.Size = new System.Drawing.Size(200, 21);
            this.nudUpDownQty.TabIndex = 9;
            // 
            // DelistForm
            // 
            this.EndInitializeOrderForm("DelistForm", "摘牌单");
            this.Load += new System.EventHandler(this.DelistForm_Load);
        }

        /// <summary>
        /// 加载时显示挂牌信息；市价摘牌的价格跟随行情，指价摘牌的价格可输入
        /// </summary>
        private void DelistForm_Load(object sender, EventArgs e)
        {
            InitializeStyle();
            Dictionary<string, CommodityCollectionVO> commodityCollection = CommodityCollectionHandle.GetCommodityCollection();
            // The name and precision come from the commodity list when it holds the ID; otherwise
            // only the listing row's name is shown and the precision stays at two.
            if (commodityCollection != null && commodityCollection.ContainsKey(currentCommodityID))
            {
                txtCommodity.Text = commodityCollection[currentCommodityID].CommodityName;
                nudUpDownPrice.DecimalPlaces = BizController.GetMinSpreadPriceCount(commodityCollection[currentCommodityID]);
            }
            else if (orderShowInfo != null)
            {
                txtCommodity.Text = orderShowInfo.commodityName;
            }
            txtOtherID.Text = orderShowInfo == null ? string.Empty : orderShowInfo.otherID;
            // The side text is a resource key built from the side, so "1" looks up "BUYSELL1".
            txtBuySell.Text = ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", currentBuySell));
            txtBuySell.BackColor = currentBuySell == ((int)EBuySell.Buy).ToString("d") ? SysColors.BuyButtonBackColor : SysColors.SellButtonBackColor;
            nudUpDownPrice.Enabled = tradeType == ETradeType.Limit;
            this.Text = tradeType == ETradeType.Limit ? "指价摘牌单" : "市价摘牌单";
            // A limit delist takes the quote once and returns before ListenQuotes, which only the
            // market path calls.
            if (tradeType == ETradeType.Limit)
            {
                BindTextBoxHQ(null);
                return;
            }
            ListenQuotes();
        }

        /// <summary>
        /// 市价摘牌时按行情刷新价格：买入取买价，卖出取卖价；指价摘牌只在打开时取一次
        /// </summary>
        protected override void BindTextBoxHQ(object o)
        {
            if (!refreshGNFlag)
            {
                return;
            }
            try
            {
                double price;
                int decimalPlaces;
                // The price box changes only when GetQuotePrice succeeds, so a missing quote keeps
                // the last shown price.
                if (GetQuotePrice(currentCommodityID, currentBuySell == ((int)EBuySell.Buy).ToString("d"), out price, out decimalPlaces))
                {
                    nudUpDownPrice.DecimalPlaces = decimalPlaces;
                    nudUpDownPrice.Value = (decimal)price;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, and the dialog stays open.
                ReactMemoryData.GetInstance().ReactLogger.Error("摘牌取行情出错，错误原因：" + ex.Message);
            }
        }

        protected override bool CheckPrice()
        {
            // A zero or negative price is refused with a status message, and focus moves to the
            // price box.
            if (nudUpDownPrice.Value <= 0)
            {
                labStatus.Text = ReaderResourceObject.GetResourceString("FillRightPrice");
                nudUpDownPrice.Focus();
                return false;
            }
            return true;
        }

        protected override OrderSConditionVO GetOrderCondition()
        {
            OrderSConditionVO condition = new OrderSConditionVO();
            condition.BuySell = ConvertType.StrToShort(currentBuySell);
            condition.CommodityID = currentCommodityID;
            condition.CommodityName = txtCommodity.Text;
            condition.OrderPrice = (double)nudUpDownPrice.Value;
            condition.OrderQuantity = ConvertType.StrToLong(nudUpDownQty.Value.ToString());
            // Order type 1 and a zero point difference are fixed values; the target is the listing
            // number taken from the read-only box.
            condition.OrderType = 1;
            condition.DotDiff = 0;
            condition.TradeTargerID = txtOtherID.Text.Trim();
            // A limit delist takes IsPartTradeZ from the listing row, and a market delist takes
            // IsPartTradeS.
            condition.IsPartTrade = ConvertType.StrToShort(tradeType == ETradeType.Limit ? orderShowInfo.IsPartTradeZ : orderShowInfo.IsPartTradeS);
            return condition;
        }
    }
}
