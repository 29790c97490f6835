/*
 * Builds the market open-position dialog on OrderFormBase. Load fills the commodity list and the
 * trade counterparty and starts listening to quotes. A change of commodity or side, or a quote
 * refresh, calls BindTextBoxHQ, which writes the quote into the read-only price box. CheckPrice
 * and GetOrderCondition then turn the selection and that displayed price into the order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService;
using ReactService.Enum;
using ReactService.Handle;
using ReactService.VO;
using ReactTradeView.Library;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using UtilCommon;

namespace ReactTradeView.DialogForm
{
    /// <summary>
    /// 开新仓（市价建仓）：选择商品、买卖方向和数量，按当前行情价向交易对手下建仓单（委托类型 1）。
    /// 提交成功后 IsButtonOKOrCancel 为 true，主窗口据此刷新资金和列表。
    /// </summary>
    public class OpenOrder : OrderFormBase
    {
        #region 控件
        private Label labCommodity;
        private ComboBoxEx cboCommodity;
        private Label labBuySell;
        private RadioButton rdoButtonBuy;
        private RadioButton rdoButtonSell;
        private Label labPrice;
        private TextBox txtBoxPrice;
        private Label labQty;
        private Label labelTrader;
        /// <summary>
        /// This is a TextBox despite its prefix; it holds the counterparty ID that
        /// GetOrderCondition sends.
        /// </summary>
        private TextBox cboTrader;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public OpenOrder(MainForm mainForm)
            : base(mainForm, "开新仓", "建仓")
        {
            InitializeComponent();
        }

        /// <summary>
        /// Buy is checked before the CheckedChanged handlers are attached, so building the form
        /// does not request a quote.
        /// </summary>
        private void InitializeComponent()
        {
            this.labCommodity = new System.Windows.Forms.Label();
            this.cboCommodity = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labBuySell = new System.Windows.Forms.Label();
            this.rdoButtonBuy = new System.Windows.Forms.RadioButton();
            this.rdoButtonSell = new System.Windows.Forms.RadioButton();
            this.labPrice = new System.Windows.Forms.Label();
            this.txtBoxPrice = new System.Windows.Forms.TextBox();
            this.labQty = new System.Windows.Forms.Label();
            this.nudUpDownQty = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.labelTrader = new System.Windows.Forms.Label();
            this.cboTrader = new System.Windows.Forms.TextBox();
            this.BeginInitializeOrderForm(this.labCommodity, this.cboCommodity, this.labBuySell, this.rdoButtonBuy, this.rdoButtonSell,
                                          this.labPrice, this.txtBoxPrice, this.labQty, this.nudUpDownQty, this.labelTrader, this.cboTrader);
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
            // cboCommodity
            // 
            this.cboCommodity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCommodity.Location = new System.Drawing.Point(110, 20);
            this.cboCommodity.Name = "cboCommodity";
            this.cboCommodity.Size = new System.Drawing.Size(200, 22);
            this.cboCommodity.TabIndex = 1;
            this.cboCommodity.SelectedIndexChanged += new System.EventHandler(this.cboCommodity_SelectedIndexChanged);
            // 
            // labBuySell
            // 
            this.labBuySell.AutoSize = true;
            this.labBuySell.Location = new System.Drawing.Point(20, 58);
            this.labBuySell.Name = "labBuySell";
            this.labBuySell.Size = new System.Drawing.Size(65, 12);
            this.labBuySell.TabIndex = 2;
            this.labBuySell.Text = "买卖方向：";
            // 
            // rdoButtonBuy
            // 
            this.rdoButtonBuy.AutoSize = true;
            this.rdoButtonBuy.Checked = true;
            this.rdoButtonBuy.Location = new System.Drawing.Point(110, 56);
            this.rdoButtonBuy.Name = "rdoButtonBuy";
            this.rdoButtonBuy.Size = new System.Drawing.Size(47, 16);
            this.rdoButtonBuy.TabIndex = 3;
            this.rdoButtonBuy.TabStop = true;
            this.rdoButtonBuy.Text = "买入";
            this.rdoButtonBuy.CheckedChanged += new System.EventHandler(this.rdoButton_CheckedChanged);
            // 
            // rdoButtonSell
            // 
            this.rdoButtonSell.AutoSize = true;
            this.rdoButtonSell.Location = new System.Drawing.Point(190, 56);
            this.rdoButtonSell.Name = "rdoButtonSell";
            this.rdoButtonSell.Size = new System.Drawing.Size(47, 16);
            this.rdoButtonSell.TabIndex = 4;
            this.rdoButtonSell.Text = "卖出";
            this.rdoButtonSell.CheckedChanged += new System.EventHandler(this.rdoButton_CheckedChanged);
            // 
            // labPrice
            // 
            this.labPrice.AutoSize = true;
            this.labPrice.Location = new System.Drawing.Point(20, 93);
            this.labPrice.Name = "labPrice";
            this.labPrice.Size = new System.Drawing.Size(65, 12);
            this.labPrice.TabIndex = 5;
            this.labPrice.Text = "价格：";
            // 
            // txtBoxPrice
            // 
            this.txtBoxPrice.Location = new System.Drawing.Point(110, 90);
            this.txtBoxPrice.Name = "txtBoxPrice";
            this.txtBoxPrice.ReadOnly = true;
            this.txtBoxPrice.Size = new System.Drawing.Size(200, 21);
            this.txtBoxPrice.TabIndex = 6;
            // 
            // labQty
            // 
            this.labQty.AutoSize = true;
            this.labQty.Location = new System.Drawing.Point(20, 128);
            this.labQty.Name = "labQty";
            this.labQty.Size = new System.Drawing.Size(65, 12);
            this.labQty.TabIndex = 7;
            this.labQty.Text = "数量：";
            // 
            // nudUpDownQty
            // 
            this.nudUpDownQty.Location = new System.Drawing.Point(110, 125);
            this.nudUpDownQty.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudUpDownQty.Name = "nudUpDownQty";
            this.nudUpDownQty.Size = new System.Drawing.Size(200, 21);
            this.nudUpDownQty.TabIndex = 8;
            this.nudUpDownQty.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelTrader
            // 
            this.labelTrader.AutoSize = true;
            this.labelTrader.Location = new System.Drawing.Point(20, 163);
            this.labelTrader.Name = "labelTrader";
            this.labelTrader.Size = new System.Drawing.Size(65, 12);
            this.labelTrader.TabIndex = 9;
            this.labelTrader.Text = "交易对手：";
            // 
            // cboTrader
            // 
            this.cboTrader.Location = new System.Drawing.Point(110, 160);
            this.cboTrader.Name = "cboTrader";
            this.cboTrader.Size = new System.Drawing.Size(200, 21);
            this.cboTrader.TabIndex = 10;
            // 
            // OpenOrder
            // 
            this.EndInitializeOrderForm("OpenOrder", "市价建仓单");
            this.Load += new System.EventHandler(this.OpenOrder_Load);
        }

        /// <summary>
        /// 加载时绑定商品、交易对手和下单确认，并订阅行情刷新
        /// </summary>
        private void OpenOrder_Load(object sender, EventArgs e)
        {
            InitializeStyle();
            rdoButtonBuy.Text = ReaderResourceObject.GetResourceString("BUYSELL1");
            rdoButtonSell.Text = ReaderResourceObject.GetResourceString("BUYSELL2");
            // Binding the commodities selects item 0, and its change event fills the price before
            // ListenQuotes runs.
            BindCommodity();
            BindEspecialMember();
            ListenQuotes();
        }

        /// <summary>
        /// 绑定可交易商品
        /// </summary>
        private void BindCommodity()
        {
            cboCommodity.Items.Clear();
            Dictionary<string, CommodityCollectionVO> commodityCollection = CommodityCollectionHandle.GetCommodityCollection();
            if (commodityCollection == null)
            {
                return;
            }
            foreach (KeyValuePair<string, CommodityCollectionVO> item in commodityCollection)
            {
                // Only commodities that BizController.HandleMyCommodity accepts are offered; if
                // none pass, nothing is selected and CheckPrice refuses the order.
                if (BizController.HandleMyCommodity(item.Key))
                {
                    cboCommodity.Items.Add(new CBListItemVO(item.Key, item.Value.CommodityName));
                }
            }
            if (cboCommodity.Items.Count > 0)
            {
                cboCommodity.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 交易对手：默认特别会员，只对会员用户显示
        /// </summary>
        private void BindEspecialMember()
        {
            List<EspecialMemberCollectionVO> especialMemberCollection = EspecialMemberCollectionHandle.GetEspecialMemberCollection();
            if (especialMemberCollection != null && especialMemberCollection.Count > 0)
            {
                // The first especial member becomes the counterparty; if there is none, the box
                // stays empty.
                cboTrader.Text = especialMemberCollection[0].EspecialMemberID;
            }
            // The box is hidden for non-members but keeps its text, so their orders still carry
            // that ID.
            bool isMember = ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Member;
            cboTrader.Visible = isMember;
            labelTrader.Visible = isMember;
        }

        private string GetBuySell()
        {
            // Returns the side as the EBuySell value's number text, which GetOrderCondition turns
            // back into a short.
            return rdoButtonBuy.Checked ? ((int)EBuySell.Buy).ToString("d") : ((int)EBuySell.Sell).ToString("d");
        }

        private void cboCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindTextBoxHQ(null);
        }

        /// <summary>
        /// Both radio buttons share this handler, so a change to either button refreshes the price
        /// for the side that is now checked.
        /// </summary>
        private void rdoButton_CheckedChanged(object sender, EventArgs e)
        {
            BindTextBoxHQ(null);
        }

        /// <summary>
        /// 行情刷新时取当前商品的价格：买入取买价，卖出取卖价
        /// </summary>
        protected override void BindTextBoxHQ(object o)
        {
            if (!refreshGNFlag || cboCommodity.SelectedItem == null)
            {
                return;
            }
            try
            {
                string commodityID = ((CBListItemVO)cboCommodity.SelectedItem).Key;
                bool isBuy = rdoButtonBuy.Checked;
                double price;
                int decimalPlaces;
                // The side picks which quote price is requested; the text changes only when
                // GetQuotePrice succeeds.
                if (GetQuotePrice(commodityID, isBuy, out price, out decimalPlaces))
                {
                    // The price is shown with the commodity's decimals, e.g. 3456.789 with 2
                    // places shows "3456.79", and GetOrderCondition submits that rounded text.
                    txtBoxPrice.Text = price.ToString("f" + decimalPlaces);
                    txtBoxPrice.BackColor = isBuy ? SysColors.BuyButtonBackColor : SysColors.SellButtonBackColor;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed refresh keeps the last price.
                ReactMemoryData.GetInstance().ReactLogger.Error("开新仓取行情出错，错误原因：" + ex.Message);
            }
        }

        protected override bool CheckPrice()
        {
            // A missing commodity and a non-positive price both show the same select-commodity
            // message.
            if (cboCommodity.SelectedItem == null || ConvertType.StrToDouble(txtBoxPrice.Text) <= 0)
            {
                labStatus.Text = ReaderResourceObject.GetResourceString("SelectCommodity");
                return false;
            }
            return true;
        }

        protected override OrderSConditionVO GetOrderCondition()
        {
            CBListItemVO commodity = (CBListItemVO)cboCommodity.SelectedItem;
            OrderSConditionVO condition = new OrderSConditionVO();
            condition.BuySell = ConvertType.StrToShort(GetBuySell());
            condition.CommodityID = commodity.Key;
            condition.CommodityName = commodity.Value;
            condition.OrderPrice = ConvertType.StrToDouble(txtBoxPrice.Text);
            condition.OrderQuantity = ConvertType.StrToLong(nudUpDownQty.Value.ToString());
            condition.OrderType = 1;
            condition.DotDiff = 0;
            // The counterparty text is sent trimmed even when the box is hidden.
            condition.TradeTargerID = cboTrader.Text.Trim();
            return condition;
        }
    }
}
