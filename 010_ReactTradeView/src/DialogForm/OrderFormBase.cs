/*
 * Shared base for the order-entry dialogs. A derived form calls BeginInitializeOrderForm with its
 * own row controls, sets those rows up, and then calls EndInitializeOrderForm; at load time it
 * calls InitializeStyle and ListenQuotes. On submit, the derived CheckPrice runs first, then the
 * quantity check, then the confirm checkbox is saved to a per-user ini file, then
 * GetOrderCondition builds the order, and finally an optional confirmation is asked before the
 * order goes out on a thread-pool thread. OrderS posts the response back with BeginInvoke to
 * OrderSMessage. That method re-enables the buttons and either closes with IsButtonOKOrCancel true
 * or shows the failure. Both close paths here (cancel or Escape, and success) remove BindTextBoxHQ
 * from the main form's quote event first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using OwnDrawControl.Zenvovel.Control.MyButton;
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
    /// 建仓单窗口（开新仓 OpenOrder、摘牌 DelistForm）的公共部分：面板、下单确认、状态、确定和取消按钮，
    /// 按当前行情取价，提交时检查数量、按需确认后在线程池下建仓单（委托类型 1）并提示结果。
    /// 提交成功后 IsButtonOKOrCancel 为 true，主窗口据此刷新资金和列表。
    /// </summary>
    public abstract class OrderFormBase : ZenvovelDIYForm.MyForm
    {
        #region 参数字段
        /// <summary>
        /// Owner whose HQRefreshEvent drives BindTextBoxHQ; it is kept so the handler can be
        /// removed again when this form closes.
        /// </summary>
        protected MainForm mainForm;
        /// <summary>
        /// Becomes true only in OrderSMessage on a successful response; the cancel path sets it
        /// back to false.
        /// </summary>
        private bool isButtonOKOrCancel = false;
        /// <summary>
        /// False from the moment an order is queued until OrderSMessage runs, so derived forms can
        /// tell that a submission is pending.
        /// </summary>
        protected bool refreshGNFlag = true;
        /// <summary>日志里的窗口名（开新仓、摘牌）</summary>
        private string logName;
        /// <summary>提示里的单名（建仓、摘牌）</summary>
        private string orderName;
        #endregion

        #region 控件
        /// <summary>
        /// Created in BeginInitializeOrderForm; until then it stays null, which is why Dispose
        /// checks it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected Panel panOpen;
        protected NumericUpDownEx nudUpDownQty;
        protected CheckBox chkBoxConfirm;
        protected Label labStatus;
        protected ZenvovelButton btnSubmit;
        protected ZenvovelButton btnCancel;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        protected OrderFormBase(MainForm mainForm, string logName, string orderName)
        {
            this.mainForm = mainForm;
            this.logName = logName;
            this.orderName = orderName;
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

        /// <summary>
        /// 建立共有的控件并暂停布局：面板里先放各窗口自己的控件 rows，再放下单确认、状态、确定和取消按钮。
        /// 各窗口随后设置 rows 的属性，最后调用 EndInitializeOrderForm
        /// </summary>
        protected void BeginInitializeOrderForm(params Control[] rows)
        {
            this.components = new System.ComponentModel.Container();
            this.panOpen = new System.Windows.Forms.Panel();
            this.chkBoxConfirm = new System.Windows.Forms.CheckBox();
            this.labStatus = new System.Windows.Forms.Label();
            this.btnSubmit = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnCancel = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.panOpen.SuspendLayout();
            this.SuspendLayout();
            // 
            // panOpen
            // 
            this.panOpen.Controls.AddRange(rows);
            this.panOpen.Controls.Add(this.chkBoxConfirm);
            this.panOpen.Controls.Add(this.labStatus);
            this.panOpen.Controls.Add(this.btnSubmit);
            this.panOpen.Controls.Add(this.btnCancel);
            this.panOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panOpen.Location = new System.Drawing.Point(0, 0);
            this.panOpen.Name = "panOpen";
            // 340×270 is the panel's design size; EndInitializeOrderForm sets the client area to
            // 340×301 to fit it plus the drawn title bar and border.
            this.panOpen.Size = new System.Drawing.Size(340, 270);
            this.panOpen.TabIndex = 0;
            // 
            // chkBoxConfirm
            // 
            this.chkBoxConfirm.AutoSize = true;
            // The shared controls occupy the bottom band of the panel, from y 195 to 253 (225 + 28
            // for the buttons), which leaves the upper area for the derived rows.
            this.chkBoxConfirm.Location = new System.Drawing.Point(22, 195);
            this.chkBoxConfirm.Name = "chkBoxConfirm";
            this.chkBoxConfirm.Size = new System.Drawing.Size(72, 16);
            this.chkBoxConfirm.TabIndex = 11;
            this.chkBoxConfirm.Text = "下单确认";
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            // Shows CheckPrice and quantity errors, and also the server message on failure when
            // FailShowDialog is off.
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
            // Both buttons are wired here, so derived forms get submit and cancel handling without
            // their own handlers.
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
        }

        /// <summary>
        /// 设置窗口属性并恢复布局
        /// </summary>
        protected void EndInitializeOrderForm(string name, string text)
        {
            // 面板高 270，另加自绘标题栏 30 和下边框 1
            this.ClientSize = new System.Drawing.Size(340, 301);
            this.Controls.Add(this.panOpen);
            // KeyPreview lets OrderForm_KeyDown receive Escape even while a child control such as
            // the quantity box has focus.
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = name;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = text;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderForm_KeyDown);
            // Must follow BeginInitializeOrderForm, which creates panOpen and suspended the two
            // layouts resumed here.
            this.panOpen.ResumeLayout(false);
            this.panOpen.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 加载时设置图标、颜色、字体和下单确认
        /// </summary>
        protected void InitializeStyle()
        {
            this.Icon = (Icon)ReactMemoryData.GetInstance().ReactResourceManager.GetObject("icon");
            this.BackColor = SysColors.BackColor;
            this.panOpen.BackColor = SysColors.BackColor;
            this.panOpen.ForeColor = SysColors.ForeColor;
            // Covers every control in the panel, including the derived rows, so the fonts apply
            // only to controls that were added before this call.
            foreach (Control c in panOpen.Controls)
            {
                c.Font = ReactFont.SixTeenFont;
            }
            // The checkbox starts from the saved ShowDialog setting; btnSubmit_Click writes it
            // back only when the user changes it.
            chkBoxConfirm.Checked = ReactSetInfo.ShowDialog;
        }

        /// <summary>
        /// 行情刷新时更新价格
        /// </summary>
        protected abstract void BindTextBoxHQ(object o);

        /// <summary>
        /// 订阅行情刷新（关闭时退订）并马上取一次价格
        /// </summary>
        protected void ListenQuotes()
        {
            // Removal later works with a new delegate instance because delegates compare equal by
            // target and method; calling this twice would subscribe twice.
            mainForm.HQRefreshEvent += new MainForm.HQRefreshCallBack(BindTextBoxHQ);
            // A null argument triggers one immediate price fill without waiting for the first
            // quote refresh.
            BindTextBoxHQ(null);
        }

        /// <summary>
        /// 取商品的当前行情价：会员取会员行情，其他取普通行情；买入取买价，卖出取卖价。没有行情时返回 false
        /// </summary>
        protected static bool GetQuotePrice(string commodityID, bool isBuy, out double price, out int decimalPlaces)
        {
            // The outputs are zero whenever the method returns false.
            price = 0;
            decimalPlaces = 0;
            bool hasPrice = false;
            if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Member)
            {
                Dictionary<string, CommDataMemberCollectionVO> commData = MemberCommDataColletionHandle.GetCommDataMemberCollection();
                if (commData != null && commData.ContainsKey(commodityID))
                {
                    // A buy order takes BuyPrice and a sell order takes SellPrice, from whichever
                    // quote table matches the user's identity.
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
            // Decimal places are read only when a quote exists; the commodity table is indexed
            // directly, so the commodity must also be present there.
            if (hasPrice)
            {
                Dictionary<string, CommodityCollectionVO> commodityCollection = CommodityCollectionHandle.GetCommodityCollection();
                decimalPlaces = BizController.GetMinSpreadPriceCount(commodityCollection[commodityID]);
            }
            return hasPrice;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Unsubscribes before closing so the main form stops calling into this dialog.
            mainForm.HQRefreshEvent -= new MainForm.HQRefreshCallBack(BindTextBoxHQ);
            isButtonOKOrCancel = false;
            Close();
        }

        private void OrderForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape takes exactly the cancel path, including the unsubscribe.
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(sender, e);
            }
        }

        /// <summary>
        /// 检查商品和价格，不对时在 labStatus 显示原因并返回 false
        /// </summary>
        protected abstract bool CheckPrice();

        /// <summary>
        /// 按界面输入生成建仓单
        /// </summary>
        protected abstract OrderSConditionVO GetOrderCondition();

        /// <summary>
        /// 检查输入，按需确认后在线程池下单
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the previous message so only this attempt's error is visible.
                labStatus.Text = string.Empty;
                // CheckPrice writes its own reason to labStatus, so nothing more is shown here.
                if (!CheckPrice())
                {
                    return;
                }
                // A quantity of 0 or less is rejected before any confirmation or network call, and
                // the quantity box gets focus.
                if (nudUpDownQty.Value <= 0)
                {
                    labStatus.Text = ReaderResourceObject.GetResourceString("FillRightTradeCount");
                    nudUpDownQty.Focus();
                    return;
                }
                // Runs only when the checkbox differs from the stored setting. It updates the
                // in-memory value and the current user's ReactTradeSet.ini (section Set, key
                // ShowDialog), so the choice is kept even if the user then cancels the
                // confirmation.
                if (chkBoxConfirm.Checked != ReactSetInfo.ShowDialog)
                {
                    ReactSetInfo.ShowDialog = chkBoxConfirm.Checked;
                    UtilFile.INI.IniFile iniFile = new UtilFile.INI.IniFile(EnvironmentUtil.GetFullPath("ReactModule/Config/" + CommonMemoryData.GetInstance().CurUserID + "ReactTradeSet.ini"));
                    iniFile.IniWriteValue("Set", "ShowDialog", ReactSetInfo.ShowDialog.ToString());
                }
                // The same object feeds the confirmation text and becomes the thread-pool state
                // passed to OrderS.
                OrderSConditionVO condition = GetOrderCondition();
                if (chkBoxConfirm.Checked)
                {
                    // Order type and side codes are turned into text through the resource keys
                    // OrderType{n} and BUYSELL{n}.
                    string message = string.Format("交易商品：{0}[{1}]\r\n商品价格：{2}   交易数量：{3}\r\n买卖方式：{4}{5}\r\n确定下单吗？  ", condition.CommodityName, condition.CommodityID, condition.OrderPrice, condition.OrderQuantity,
                                                   ReaderResourceObject.GetResourceString(string.Format("OrderType{0}", condition.OrderType)),
                                                   ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", condition.BuySell)));
                    // Any answer other than OK stops here with both buttons still enabled.
                    if (MyMessageBox.Show(message, orderName + "单信息", MessageBoxButtons.OKCancel, this.Icon) != DialogResult.OK)
                    {
                        return;
                    }
                }
                // Both buttons stay disabled while OrderS runs, so no second order or close can
                // start; OrderSMessage enables them again.
                refreshGNFlag = false;
                btnSubmit.Enabled = false;
                btnCancel.Enabled = false;
                // The blocking service call runs on a pool thread, so the UI stays responsive.
                ThreadPool.QueueUserWorkItem(new WaitCallback(OrderS), condition);
            }
            catch (Exception ex)
            {
                // Errors raised before the order is queued are only logged under logName; the user
                // sees no message.
                ReactMemoryData.GetInstance().ReactLogger.Error(logName + "提交出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 在线程池线程下单，结果回到界面线程显示
        /// </summary>
        private void OrderS(object condition)
        {
            // Stays null if the service throws, which OrderSMessage reports as no response.
            OrderSResponseVO response = null;
            try
            {
                OrderSService orderSService = new OrderSService();
                response = orderSService.OrderSBySync((OrderSConditionVO)condition);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error(logName + "下单出错，错误原因：" + ex.Message);
            }
            // BeginInvoke runs OrderSMessage on the UI thread whether the call succeeded or threw,
            // so controls are touched only there.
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
            // Success means a non-null response whose result RetCode is 0 or higher; a negative
            // code is treated as a failure.
            if (response != null && ((ResultVO)response.Result).RetCode >= 0)
            {
                // The success box is shown only when SuccessShowDialog is on; it is owned by this
                // form and disposed right after it closes.
                if (ReactSetInfo.SuccessShowDialog)
                {
                    MyMessageBox msg = new MyMessageBox(orderName + "成功！", ReaderResourceObject.GetResourceString("Reminder"), this.Icon);
                    msg.Owner = this;
                    msg.ShowDialog();
                    msg.Dispose();
                }
                // The handler is removed and the success flag set before Close, so the main form
                // sees true once ShowDialog returns.
                mainForm.HQRefreshEvent -= new MainForm.HQRefreshCallBack(BindTextBoxHQ);
                isButtonOKOrCancel = true;
                Close();
                return;
            }
            // A null response gets a fixed "no response" text; otherwise the server's RetMessage
            // is shown.
            string retMessage = response == null ? "下单无应答" : ((ResultVO)response.Result).RetMessage;
            // A failure appears either in an error dialog or in labStatus; in both cases the form
            // stays open for another attempt.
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
