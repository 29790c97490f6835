using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using OwnDrawControl.Zenvovel.Control.MyNumericUpDown;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService;
using ReactService.Enum;
using ReactService.Handle;
using ReactService.Service;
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
    public class OpenOrder : ZenvovelDIYForm.MyForm
    {
        #region 参数字段
        private MainForm mainForm;
        private bool isButtonOKOrCancel = false;
        private bool refreshGNFlag = true;
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private Panel panOpen;
        private Label labCommodity;
        private ComboBoxEx cboCommodity;
        private Label labBuySell;
        private RadioButton rdoButtonBuy;
        private RadioButton rdoButtonSell;
        private Label labPrice;
        private TextBox txtBoxPrice;
        private Label labQty;
        private NumericUpDownEx nudUpDownQty;
        private Label labelTrader;
        private TextBox cboTrader;
        private CheckBox chkBoxConfirm;
        private Label labStatus;
        private ZenvovelButton btnSubmit;
        private ZenvovelButton btnCancel;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public OpenOrder(MainForm mainForm)
        {
            InitializeComponent();
            this.mainForm = mainForm;
        }

        /// <summary>
        /// 是否已提交成功（主窗口据此刷新）
        /// </summary>
        public bool IsButtonOKOrCancel
        {
            get { return isButtonOKOrCancel; }
            set { isButtonOKOrCancel = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panOpen = new System.Windows.Forms.Panel();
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
            this.chkBoxConfirm = new System.Windows.Forms.CheckBox();
            this.labStatus = new System.Windows.Forms.Label();
            this.btnSubmit = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnCancel = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.panOpen.SuspendLayout();
            this.SuspendLayout();
            // 
            // panOpen
            // 
            this.panOpen.Controls.Add(this.labCommodity);
            this.panOpen.Controls.Add(this.cboCommodity);
            this.panOpen.Controls.Add(this.labBuySell);
            this.panOpen.Controls.Add(this.rdoButtonBuy);
            this.panOpen.Controls.Add(this.rdoButtonSell);
            this.panOpen.Controls.Add(this.labPrice);
            this.panOpen.Controls.Add(this.txtBoxPrice);
            this.panOpen.Controls.Add(this.labQty);
            this.panOpen.Controls.Add(this.nudUpDownQty);
            this.panOpen.Controls.Add(this.labelTrader);
            this.panOpen.Controls.Add(this.cboTrader);
            this.panOpen.Controls.Add(this.chkBoxConfirm);
            this.panOpen.Controls.Add(this.labStatus);
            this.panOpen.Controls.Add(this.btnSubmit);
            this.panOpen.Controls.Add(this.btnCancel);
            this.panOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panOpen.Location = new System.Drawing.Point(0, 0);
            this.panOpen.Name = "panOpen";
            this.panOpen.Size = new System.Drawing.Size(340, 270);
            this.panOpen.TabIndex = 0;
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
            // chkBoxConfirm
            // 
            this.chkBoxConfirm.AutoSize = true;
            this.chkBoxConfirm.Location = new System.Drawing.Point(22, 195);
            this.chkBoxConfirm.Name = "chkBoxConfirm";
            this.chkBoxConfirm.Size = new System.Drawing.Size(72, 16);
            this.chkBoxConfirm.TabIndex = 11;
            this.chkBoxConfirm.Text = "下单确认";
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            this.labStatus.ForeColor = System.Drawing.Color.Red;
            this.labStatus.Location = new System.Drawing.Point(110, 196);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(0, 12);
            this.labStatus.TabIndex = 12;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(90, 225);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 28);
            this.btnSubmit.TabIndex = 13;
            this.btnSubmit.Text = "确定";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(185, 225);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // OpenOrder
            // 
            this.ClientSize = new System.Drawing.Size(340, 270);
            this.Controls.Add(this.panOpen);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "市价建仓单";
            this.Load += new System.EventHandler(this.OpenOrder_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpenOrder_KeyDown);
            this.panOpen.ResumeLayout(false);
            this.panOpen.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 加载时绑定商品、交易对手和下单确认，并订阅行情刷新
        /// </summary>
        private void OpenOrder_Load(object sender, EventArgs e)
        {
            this.Icon = (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon");
            this.BackColor = SysColors.BackColor;
            this.panOpen.BackColor = SysColors.BackColor;
            this.panOpen.ForeColor = SysColors.ForeColor;
            foreach (Control c in panOpen.Controls)
            {
                c.Font = ReactFont.SixTeenFont;
            }
            chkBoxConfirm.Checked = ReactSetInfo.ShowDialog;
            rdoButtonBuy.Text = ReaderResourceObject.GetResourceString("BUYSELL1");
            rdoButtonSell.Text = ReaderResourceObject.GetResourceString("BUYSELL2");
            BindCommodity();
            BindEspecialMember();
            mainForm.HQRefreshEvent += new MainForm.HQRefreshCallBack(BindTextBoxHQ);
            BindTextBoxHQ(null);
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
                cboTrader.Text = especialMemberCollection[0].EspecialMemberID;
            }
            bool isMember = ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Member;
            cboTrader.Visible = isMember;
            labelTrader.Visible = isMember;
        }

        private string GetBuySell()
        {
            return rdoButtonBuy.Checked ? ((int)EBuySell.Buy).ToString("d") : ((int)EBuySell.Sell).ToString("d");
        }

        private void cboCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindTextBoxHQ(null);
        }

        private void rdoButton_CheckedChanged(object sender, EventArgs e)
        {
            BindTextBoxHQ(null);
        }

        /// <summary>
        /// 行情刷新时取当前商品的价格：买入取买价，卖出取卖价
        /// </summary>
        private void BindTextBoxHQ(object o)
        {
            if (!refreshGNFlag || cboCommodity.SelectedItem == null)
            {
                return;
            }
            try
            {
                string commodityID = ((CBListItemVO)cboCommodity.SelectedItem).Key;
                bool isBuy = rdoButtonBuy.Checked;
                double price = 0;
                bool hasPrice = false;
                if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Member)
                {
                    Dictionary<string, CommDataMemberCollectionVO> commData = MemberCommDataColletionHandle.GetCommDataMemberCollection();
                    if (commData != null && commData.ContainsKey(commodityID))
                    {
                        price = isBuy ? commData[commodityID].BuyPrice : commData[commodityID].SellPrice;
                        hasPrice = true;
                    }
                }
                else
                {
                    Dictionary<string, CommDataCollectionVO> commData = CommDataCollectionHandle.GetCommDataCollection();
                    if (commData != null && commData.ContainsKey(commodityID))
                    {
                        price = isBuy ? commData[commodityID].BuyPrice : commData[commodityID].SellPrice;
                        hasPrice = true;
                    }
                }
                if (hasPrice)
                {
                    Dictionary<string, CommodityCollectionVO> commodityCollection = CommodityCollectionHandle.GetCommodityCollection();
                    int decimalPlaces = BizController.GetMinSpreadPriceCount(commodityCollection[commodityID]);
                    txtBoxPrice.Text = price.ToString("f" + decimalPlaces);
                    txtBoxPrice.BackColor = isBuy ? SysColors.BuyButtonBackColor : SysColors.SellButtonBackColor;
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("开新仓取行情出错，错误原因：" + ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            mainForm.HQRefreshEvent -= new MainForm.HQRefreshCallBack(BindTextBoxHQ);
            isButtonOKOrCancel = false;
            Close();
        }

        private void OpenOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(sender, e);
            }
        }

        /// <summary>
        /// 检查输入，按需确认后在线程池下单
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                labStatus.Text = string.Empty;
                if (cboCommodity.SelectedItem == null || ConvertType.StrToDouble(txtBoxPrice.Text) <= 0)
                {
                    labStatus.Text = ReaderResourceObject.GetResourceString("SelectCommodity");
                    return;
                }
                if (nudUpDownQty.Value <= 0)
                {
                    labStatus.Text = ReaderResourceObject.GetResourceString("FillRightTradeCount");
                    nudUpDownQty.Focus();
                    return;
                }
                if (chkBoxConfirm.Checked != ReactSetInfo.ShowDialog)
                {
                    ReactSetInfo.ShowDialog = chkBoxConfirm.Checked;
                    UtilFile.INI.IniFile iniFile = new UtilFile.INI.IniFile(EnvironmentUtil.GetFullPath("ReactModule/Config/" + CommonMemoryData.GetInstance().CurUserID + "ReactTradeSet.ini"));
                    iniFile.IniWriteValue("Set", "ShowDialog", ReactSetInfo.ShowDialog.ToString());
                }
                CBListItemVO commodity = (CBListItemVO)cboCommodity.SelectedItem;
                OrderSConditionVO condition = new OrderSConditionVO();
                condition.BuySell = ConvertType.StrToShort(GetBuySell());
                condition.CommodityID = commodity.Key;
                condition.CommodityName = commodity.Value;
                condition.OrderPrice = ConvertType.StrToDouble(txtBoxPrice.Text);
                condition.OrderQuantity = ConvertType.StrToLong(nudUpDownQty.Value.ToString());
                condition.OrderType = 1;
                condition.DotDiff = 0;
                condition.TradeTargerID = cboTrader.Text.Trim();
                if (chkBoxConfirm.Checked)
                {
                    string message = string.Format("交易商品：{0}[{1}]\r\n商品价格：{2}   交易数量：{3}\r\n买卖方式：{4}{5}\r\n确定下单吗？  ", condition.CommodityName, condition.CommodityID, condition.OrderPrice, condition.OrderQuantity,
                                                   ReaderResourceObject.GetResourceString(string.Format("OrderType{0}", condition.OrderType)),
                                                   ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", condition.BuySell)));
                    if (MyMessageBox.Show(message, "建仓单信息", MessageBoxButtons.OKCancel, this.Icon) != DialogResult.OK)
                    {
                        return;
                    }
                }
                refreshGNFlag = false;
                btnSubmit.Enabled = false;
                btnCancel.Enabled = false;
                ThreadPool.QueueUserWorkItem(new WaitCallback(OrderS), condition);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("开新仓提交出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 在线程池线程下单，结果回到界面线程显示
        /// </summary>
        private void OrderS(object condition)
        {
            OrderSResponseVO response = null;
            try
            {
                OrderSService orderSService = new OrderSService();
                response = orderSService.OrderSBySync((OrderSConditionVO)condition);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("开新仓下单出错，错误原因：" + ex.Message);
            }
            this.BeginInvoke(new Action<OrderSResponseVO>(OrderSMessage), response);
        }

        /// <summary>
        /// 成功则提示并关闭；失败显示服务器信息，窗口保留
        /// </summary>
        private void OrderSMessage(OrderSResponseVO response)
        {
            refreshGNFlag = true;
            btnSubmit.Enabled = true;
            btnCancel.Enabled = true;
            if (response != null && ((ResultVO)response.Result).RetCode >= 0)
            {
                if (ReactSetInfo.SuccessShowDialog)
                {
                    MyMessageBox msg = new MyMessageBox("建仓成功！", ReaderResourceObject.GetResourceString("Reminder"), this.Icon);
                    msg.Owner = this;
                    msg.ShowDialog();
                    msg.Dispose();
                }
                mainForm.HQRefreshEvent -= new MainForm.HQRefreshCallBack(BindTextBoxHQ);
                isButtonOKOrCancel = true;
                Close();
                return;
            }
            string retMessage = response == null ? "下单无应答" : ((ResultVO)response.Result).RetMessage;
            if (ReactSetInfo.FailShowDialog)
            {
                MyMessageBox dialog = new MyMessageBox(retMessage, ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                dialog.ShowDialog();
                dialog.Dispose();
            }
            else
            {
                labStatus.Text = retMessage;
            }
        }
    }
}
