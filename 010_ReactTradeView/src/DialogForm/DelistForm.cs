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
using UtilCommon;

namespace ReactTradeView.DialogForm
{
    /// <summary>
    /// 摘牌单：对行情列表或报价牌选中的挂牌下建仓单（委托类型 1）。市价摘牌按当前行情价，
    /// 指价摘牌由用户输入价格。商品和买卖方向由调用方给定；提交成功后 IsButtonOKOrCancel 为 true。
    /// </summary>
    public class DelistForm : ZenvovelDIYForm.MyForm
    {
        #region 参数字段
        private MainForm mainForm;
        private ReactTradeView.VO.OrderShowInfo orderShowInfo;
        private string currentCommodityID = string.Empty;
        private string currentBuySell = ((int)EBuySell.Buy).ToString("d");
        private ETradeType tradeType = ETradeType.Market;
        private bool isButtonOKOrCancel = false;
        private bool refreshGNFlag = true;
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private Panel panOpen;
        private Label labCommodity;
        private TextBox txtCommodity;
        private Label labOtherID;
        private TextBox txtOtherID;
        private Label labBuySell;
        private TextBox txtBuySell;
        private Label labPrice;
        private NumericUpDownEx nudUpDownPrice;
        private Label labQty;
        private NumericUpDownEx nudUpDownQty;
        private CheckBox chkBoxConfirm;
        private Label labStatus;
        private ZenvovelButton btnSubmit;
        private ZenvovelButton btnCancel;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public DelistForm(MainForm mainForm, ReactTradeView.VO.OrderShowInfo order)
        {
            InitializeComponent();
            this.mainForm = mainForm;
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
            this.txtCommodity = new System.Windows.Forms.TextBox();
            this.labOtherID = new System.Windows.Forms.Label();
            this.txtOtherID = new System.Windows.Forms.TextBox();
            this.labBuySell = new System.Windows.Forms.Label();
            this.txtBuySell = new System.Windows.Forms.TextBox();
            this.labPrice = new System.Windows.Forms.Label();
            this.nudUpDownPrice = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.labQty = new System.Windows.Forms.Label();
            this.nudUpDownQty = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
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
            this.panOpen.Controls.Add(this.txtCommodity);
            this.panOpen.Controls.Add(this.labOtherID);
            this.panOpen.Controls.Add(this.txtOtherID);
            this.panOpen.Controls.Add(this.labBuySell);
            this.panOpen.Controls.Add(this.txtBuySell);
            this.panOpen.Controls.Add(this.labPrice);
            this.panOpen.Controls.Add(this.nudUpDownPrice);
            this.panOpen.Controls.Add(this.labQty);
            this.panOpen.Controls.Add(this.nudUpDownQty);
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
            // DelistForm
            // 
            this.ClientSize = new System.Drawing.Size(340, 270);
            this.Controls.Add(this.panOpen);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DelistForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "摘牌单";
            this.Load += new System.EventHandler(this.DelistForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DelistForm_KeyDown);
            this.panOpen.ResumeLayout(false);
            this.panOpen.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 加载时显示挂牌信息；市价摘牌的价格跟随行情，指价摘牌的价格可输入
        /// </summary>
        private void DelistForm_Load(object sender, EventArgs e)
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
            Dictionary<string, CommodityCollectionVO> commodityCollection = CommodityCollectionHandle.GetCommodityCollection();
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
            txtBuySell.Text = ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", currentBuySell));
            txtBuySell.BackColor = currentBuySell == ((int)EBuySell.Buy).ToString("d") ? SysColors.BuyButtonBackColor : SysColors.SellButtonBackColor;
            nudUpDownPrice.Enabled = tradeType == ETradeType.Limit;
            this.Text = tradeType == ETradeType.Limit ? "指价摘牌单" : "市价摘牌单";
            mainForm.HQRefreshEvent += new MainForm.HQRefreshCallBack(BindTextBoxHQ);
            BindTextBoxHQ(null);
        }

        /// <summary>
        /// 市价摘牌时按行情刷新价格：买入取买价，卖出取卖价；指价摘牌只在打开时取一次
        /// </summary>
        private void BindTextBoxHQ(object o)
        {
            if (!refreshGNFlag || (tradeType == ETradeType.Limit && o != null))
            {
                return;
            }
            try
            {
                string commodityID = currentCommodityID;
                bool isBuy = currentBuySell == ((int)EBuySell.Buy).ToString("d");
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
                    nudUpDownPrice.DecimalPlaces = decimalPlaces;
                    nudUpDownPrice.Value = (decimal)price;
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("摘牌取行情出错，错误原因：" + ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            mainForm.HQRefreshEvent -= new MainForm.HQRefreshCallBack(BindTextBoxHQ);
            isButtonOKOrCancel = false;
            Close();
        }

        private void DelistForm_KeyDown(object sender, KeyEventArgs e)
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
                if (nudUpDownPrice.Value <= 0)
                {
                    labStatus.Text = ReaderResourceObject.GetResourceString("FillRightPrice");
                    nudUpDownPrice.Focus();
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
                OrderSConditionVO condition = new OrderSConditionVO();
                condition.BuySell = ConvertType.StrToShort(currentBuySell);
                condition.CommodityID = currentCommodityID;
                condition.CommodityName = txtCommodity.Text;
                condition.OrderPrice = (double)nudUpDownPrice.Value;
                condition.OrderQuantity = ConvertType.StrToLong(nudUpDownQty.Value.ToString());
                condition.OrderType = 1;
                condition.DotDiff = 0;
                condition.TradeTargerID = txtOtherID.Text.Trim();
                condition.IsPartTrade = ConvertType.StrToShort(tradeType == ETradeType.Limit ? orderShowInfo.IsPartTradeZ : orderShowInfo.IsPartTradeS);
                if (chkBoxConfirm.Checked)
                {
                    string message = string.Format("交易商品：{0}[{1}]\r\n商品价格：{2}   交易数量：{3}\r\n买卖方式：{4}{5}\r\n确定下单吗？  ", condition.CommodityName, condition.CommodityID, condition.OrderPrice, condition.OrderQuantity,
                                                   ReaderResourceObject.GetResourceString(string.Format("OrderType{0}", condition.OrderType)),
                                                   ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", condition.BuySell)));
                    if (MyMessageBox.Show(message, "摘牌单信息", MessageBoxButtons.OKCancel, this.Icon) != DialogResult.OK)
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
                ReactMemoryData.GetInstance().ReactLogger.Error("摘牌提交出错，错误原因：" + ex.Message);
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
                ReactMemoryData.GetInstance().ReactLogger.Error("摘牌下单出错，错误原因：" + ex.Message);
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
                    MyMessageBox msg = new MyMessageBox("摘牌成功！", ReaderResourceObject.GetResourceString("Reminder"), this.Icon);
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
