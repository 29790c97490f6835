/*
 * Runs a modal buy-back dialog (titled 回购) that places either a market order or a
 * stop-loss/stop-profit request against a holding. The caller sets the public properties, such as
 * commodity ID, direction, trade type, close-info dictionary and holding figures, before the form
 * loads, because the Load handler reads them. Load then labels, binds, lays out and colours the
 * controls, and subscribes to the main form's quote refresh so prices stay current. On submit,
 * checks run first and then one of two paths starts. Market orders go through OrderSService on a
 * pool thread, with an optional second order. Limit requests go through SetLossProfitService's
 * async callback. Both report back on the UI thread and close the dialog on success with
 * IsCloseButtonOKOrCancel set to true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyTextBox;
using SYSCommon;
using SYSCommon.Library;
using SYSCommon.VO.CommonVO;
using UtilCommon;
using UtilFile.INI;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService;
using ReactService.Handle;
using ReactService.Enum;
using ReactService.VO;
using ReactService.Service;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using CommunicateInterface.Zenvovel.VO;
using ReactTradeView.VO;
using ReactTradeView.Library;
using MyMessageBox = OwnDrawControl.Zenvovel.Control.MyMessageBox;

namespace ReactTradeView.DialogForm
{
    public partial class BuyBackForm : ZenvovelDIYForm.MyForm
    {
        /// <summary>
        /// 是否是指定单号平仓
        /// </summary>
        private bool isCloseAppointHolding;

        /// <summary>
        ///是否是平仓总持仓框选下单
        /// </summary>
        private bool isCloseFromTotalHolding;

        /// <summary>
        /// 当前商品ID
        /// </summary>
        private string currentCommodityID = string.Empty;

        /// <summary>
        /// 当前买卖方式
        /// </summary>
        private string currentBuySell = EBuySell.买.ToString("d");

        /// <summary>
        /// 持仓的最大可平量
        /// </summary>
        private int maxCloseQty;

        /// <summary>
        /// 平仓商品信息列表
        /// </summary>
        private Dictionary<string, CloseCommodityInfoVO> closeCommodityInfoList = new Dictionary<string, CloseCommodityInfoVO>();

        /// <summary>
        /// 另一方经济商或出货商 或 客户编号
        /// </summary>
        private string otherID = String.Empty;

        /// <summary>
        /// 是否是Close还是取消
        /// </summary>
        private bool isCloseButtonOKOrCancel;

        /// <summary>
        /// 当前下单的类型 市价/指价 默认市价
        /// </summary>
        private ETradeType closeTradeType = ETradeType.Market;

        /// <summary>
        /// 数量最大值
        /// </summary>
        private long qtyMaxValue = -1;

        /// <summary>
        /// 数量最小值
        /// </summary>
        private decimal qtyMinValue = -1;

        /// <summary>
        /// 点差的最大值
        /// </summary>
        private decimal dianChaMaxValue = -1;

        /// <summary>
        /// 点差的最小
        /// </summary>
        private decimal dianChaMinValue = -1;

        /// <summary>
        /// 反手摘牌的最大值
        /// </summary>
        private decimal fSJCMaxValue = -1;

        /// <summary>
        /// 反手摘牌的最小值
        /// </summary>
        private decimal fSJCMinValue = -1;

        /// <summary>
        /// 是否更新界面上的行情
        /// </summary>
        private bool refreshGNFlag = true;

        /// <summary>
        /// 是否是第一次load界面？
        /// </summary>
        private bool isFormFirstLoad = true;

        /// <summary>
        /// 回购合最高价
        /// </summary>
        private double _HoldPrice;

        /// <summary>
        /// 回购最大量
        /// </summary>
        private long _HoldNum;

        /// <summary>
        /// 回购合同单号
        /// </summary>
        private long _HoldOrder;

        /// <summary>
        /// 回购合最高价
        /// </summary>
        public double HoldPrice
        {
            // Read once, in the Load handler, and only when pnlX is visible; its default ToString
            // output goes into lbHoldPriceValue, so it must be set before the form loads.
            get { return _HoldPrice; }
            set { _HoldPrice = value; }
        }

        /// <summary>
        /// 回购最大量
        /// </summary>
        public long HoldNum
        {
            // Shown in lbBackNumValue by the Load handler when pnlX is visible. Nothing else in
            // this form reads it; the quantity limits come from CloseCommodityInfoList instead.
            get { return _HoldNum; }
            set { _HoldNum = value; }
        }

        /// <summary>
        /// 回购合同单号
        /// </summary>
        public long HoldOrder
        {
            // Shown in lbHoldNoValue by the Load handler when pnlX is visible. The limit request
            // takes its HoldingID from CloseCommodityInfoList, not from this value.
            get { return _HoldOrder; }
            set { _HoldOrder = value; }
        }

        /// <summary>
        /// 是否是指定单号平仓
        /// </summary>
        public bool IsCloseAppointHolding
        {
            // When true, BindTradeType offers every ETradeType except Limit for the 会员 identity,
            // instead of only Market. SetSpecificOrder reverses the holding's direction, SetZSZY
            // pre-fills the ZS/ZY boxes, and the market request uses CloseMode 2 with the
            // holding's HoldingID. All of these read it during Load, so set it first.
            get { return isCloseAppointHolding; }
            set { isCloseAppointHolding = value; }
        }

        /// <summary>
        /// 是否是总持仓下单
        /// </summary>
        public bool IsCloseFromTotalHolding
        {
            // When true, and also when IsCloseAppointHolding is true, the commodity combo and both
            // direction radios are disabled. SetSpecificOrder then derives the direction from the
            // holding and fills the details box without a holding ID.
            get { return isCloseFromTotalHolding; }
            set { isCloseFromTotalHolding = value; }
        }

        /// <summary>
        /// 当前商品ID
        /// </summary>
        public string CurrentCommodityID
        {
            // Key used for closeCommodityInfoList and for the shared commodity collection. When it
            // is absent, the ContainsKey-guarded steps are skipped, and the unguarded indexers in
            // BindCustomerDianCha, BindFSJCQty and GetOrderRequestVOX throw into their catch
            // blocks or up to the caller.
            get { return currentCommodityID; }
            set { currentCommodityID = value; }
        }

        /// <summary>
        /// 当前买卖方式
        /// </summary>
        public string CurrentBuySell
        {
            // Holds the EBuySell value as a digit string from ToString("d"). SetSpecificOrder may
            // replace it during Load, and the direction radios replace it afterwards. The value
            // actually sent is read back from lbBuySellValue by GetBuySell.
            get { return currentBuySell; }
            set { currentBuySell = value; }
        }

        /// <summary>
        /// 平仓商品信息列表
        /// </summary>
        public Dictionary<string, CloseCommodityInfoVO> CloseCommodityInfoList
        {
            // Per-commodity close data: maximum buy and sell quantities for BindQty, OriginBuySell
            // for the direction reversal, ZS/ZY pre-fill values and the HoldingID used in both
            // requests.
            get { return closeCommodityInfoList; }
            set { closeCommodityInfoList = value; }
        }

        /// <summary>
        /// 另一方经济商或出货商 或 客户编号
        /// </summary>
        public string OtherID
        {
            // When non-blank after trimming, BindEspecialMember shows this ID, or the mapped
            // member ID if the all-member table has it, as the trade target. When blank, the
            // member list is used instead.
            get { return otherID; }
            set { otherID = value; }
        }

        /// <summary>
        /// 是否是Close还是取消
        /// </summary>
        public bool IsCloseButtonOKOrCancel
        {
            // The dialog's outcome flag. The success branches of OrderSMessage and OrderXMessage
            // set it to true just before Close; Cancel and Escape set it to false. No other code
            // in this form writes it.
            get { return isCloseButtonOKOrCancel; }
            set { isCloseButtonOKOrCancel = value; }
        }

        /// <summary>
        /// 下单类型
        /// </summary>
        public ETradeType CloseTradeType
        {
            // Chooses which input panel SetGroupBox shows during Load and which submit path
            // buttonSubmit_Click takes. The trade type combo overwrites it once loading is done.
            get { return closeTradeType; }
            set { closeTradeType = value; }
        }

        /// <summary>
        /// 可平持仓的最大量
        /// </summary>
        public int MaxCloseQty
        {
            // When nonzero, BindQty uses it as the starting quantity in place of the computed
            // maximum. The range label and the submit checks still use qtyMaxValue.
            get { return maxCloseQty; }
            set { maxCloseQty = value; }
        }
        /// <summary>
        /// Supplies the layout rectangles used by SetControl, the synchronization context used to
        /// marshal text updates, and the HQRefreshEvent quote notification this form subscribes to.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Supplies the commodity name for labels and requests, and the commodity ID that the two
        /// check methods use for permission lookups. Only BindCommodity guards against it being
        /// null.
        /// </summary>
        private ReactTradeView.VO.OrderShowInfo orderShwoInfo;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mainForm"></param>
        /// <param name="order"></param>
        public BuyBackForm(MainForm mainForm, ReactTradeView.VO.OrderShowInfo order)
        {
            // Designer controls must exist before anything below touches them; the event handlers
            // wired there stay idle until Load clears isFormFirstLoad.
            InitializeComponent();
            this.mainForm = mainForm;
            this.orderShwoInfo = order;
            // Unsubscribing on FormClosed covers every closing path, including the success closes
            // in OrderSMessage and OrderXMessage, which do not unsubscribe themselves. The quote
            // event therefore stops calling into a disposed form.
            this.FormClosed += delegate { this.mainForm.HQRefreshEvent -= BindTextBoxHQ; };
        }
        /// <summary>
        /// PreFilterMessage
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public bool PreFilterMessage(ref Message m)
        {
            // Matches the IMessageFilter.PreFilterMessage signature. When the form is registered
            // as a filter, a true result keeps message 522 from being dispatched, and every other
            // message passes through.
            if (m.Msg == 522)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 加载时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseOrder_Load(object sender, EventArgs e)
        {
            // Order matters here. Texts come first. Binding then fills the combos and ranges using
            // the caller's direction. SetControlValue may reverse that direction and set the
            // panels. Only after all three is isFormFirstLoad cleared, so the change events raised
            // while binding are ignored.
            SetControlText();
            BindControlData();
            SetControlValue();
            // From here on, the trade type, commodity and direction handlers react to changes.
            // Before this point they return at once, so the SelectedIndex = 0 in BindTradeType and
            // the radio updates in SetBuySell do not trigger rebinding.
            isFormFirstLoad = false;
            SetColor();
            SetFont();

            // 界面布局相关
            SetLocation();

            // The label reflects currentBuySell after SetSpecificOrder has had its chance to
            // reverse it. GetBuySell later reads this label text back, so the label decides the
            // direction that is submitted.
            if (currentBuySell == EBuySell.买.ToString("d"))
            {
                lbBuySellValue.Text = ReaderResourceObject.GetResourceString("HQBuySell1");
            }
            else
            {
                lbBuySellValue.Text = ReaderResourceObject.GetResourceString("HQBuySell2");
            }
            // pnlX is visible only when SetGroupBox chose Limit. In that case the holding labels
            // are filled and the visible divider is swapped from the market panel to the limit
            // panel.
            if (pnlX.Visible)
            {
                lbHoldPriceValue.Text = this.HoldPrice.ToString();
                lbHoldNoValue.Text = this.HoldOrder.ToString();
                lbBackNumValue.Text = this.HoldNum.ToString();
                labXBottom.Visible = true;
                labSBottom.Visible = false;
            }
        }

        /// <summary>
        /// Applies a stored rectangle from mainForm.ControlsRectangle["BuyBackForm"], keyed by the
        /// control's Name. A control with no entry, or a form with no "BuyBackForm" section, keeps
        /// its designer location and size.
        /// </summary>
        private void SetControl(Control control)
        {
            if (this.mainForm.ControlsRectangle.ContainsKey("BuyBackForm") && this.mainForm.ControlsRectangle["BuyBackForm"].ContainsKey(control.Name))
            {
                control.Location = new Point(this.mainForm.ControlsRectangle["BuyBackForm"][control.Name].X, this.mainForm.ControlsRectangle["BuyBackForm"][control.Name].Y);
                control.Size = new Size(this.mainForm.ControlsRectangle["BuyBackForm"][control.Name].Width, this.mainForm.ControlsRectangle["BuyBackForm"][control.Name].Height);
            }
        }

        private void SetLocation()
        {
            // Sizes are given against a 430 by 582 base and scaled by ControlLayout. The inner
            // panel gets 554, leaving the rest of the height for the form's own chrome.
            Height = ControlLayout.ResizelHeight(582);
            Width = ControlLayout.ResizeWidth(430);

            panClose.Height = ControlLayout.ResizelHeight(554);
            panClose.Width = ControlLayout.ResizeWidth(430);

            // Each panel and its children take their configured rectangles first. The CalculateY
            // calls after each loop then replace only the Y of dependent controls, so those rows
            // stay aligned with their partner input whatever the config says.
            this.SetControl(pnlTrade);
            foreach (Control obj in pnlTrade.Controls)
            {
                this.SetControl(obj);
            }

            // Each label is re-centred on the input it describes, using FormStyleConfig.CalculateY
            // with the label's own height.
            labelTradeType.Location = new Point(labelTradeType.Location.X, FormStyleConfig.CalculateY(cboTradeType, labelTradeType.Height));
            labCommodity.Location = new Point(labCommodity.Location.X, FormStyleConfig.CalculateY(cboCommodity, labCommodity.Height));
            labBuySell.Location = new Point(labBuySell.Location.X, FormStyleConfig.CalculateY(rdoButtonBuy, labBuySell.Height));
            rdoButtonSell.Location = new Point(rdoButtonSell.Location.X, FormStyleConfig.CalculateY(rdoButtonBuy, rdoButtonSell.Height));
            labQty.Location = new Point(labQty.Location.X, FormStyleConfig.CalculateY(nudUpDownQty, labQty.Height));
            btnMax.Location = new Point(btnMax.Location.X, FormStyleConfig.CalculateY(nudUpDownQty, btnMax.Height));
            labelQtyScope.Location = new Point(labelQtyScope.Location.X, FormStyleConfig.CalculateY(nudUpDownQty, labelQtyScope.Height));
            labDetail.Location = new Point(labDetail.Location.X, FormStyleConfig.CalculateY(txtDetails, labDetail.Height));

            // The market panel is handled like the trade panel: config rectangles first, then the
            // DianCha and FSJC spinners and the trader box are aligned to their checkbox or label.
            this.SetControl(pnlS);
            foreach (Control obj in pnlS.Controls)
            {
                this.SetControl(obj);
            }

            nudUpDownDianCha.Location = new Point(nudUpDownDianCha.Location.X, FormStyleConfig.CalculateY(chkBoxDianCha, nudUpDownDianCha.Height));
            nudUpDownFSJC.Location = new Point(nudUpDownFSJC.Location.X, FormStyleConfig.CalculateY(chkBoxFSJC, nudUpDownFSJC.Height));
            cboTrader.Location = new Point(cboTrader.Location.X, FormStyleConfig.CalculateY(labelTrader, cboTrader.Height));

            // The limit panel follows the same pattern. The ZY and ZS spinners, sign labels and
            // reference boxes are each aligned to their own checkbox row.
            this.SetControl(pnlX);
            foreach (Control obj in pnlX.Controls)
            {
                this.SetControl(obj);
            }

            nudUpDownZY.Location = new Point(nudUpDownZY.Location.X, FormStyleConfig.CalculateY(checkBoxZY, nudUpDownZY.Height));
            labelZY.Location = new Point(labelZY.Location.X, FormStyleConfig.CalculateY(checkBoxZY, labelZY.Height));
            txtBoxZY.Location = new Point(txtBoxZY.Location.X, FormStyleConfig.CalculateY(checkBoxZY, txtBoxZY.Height));

            nudUpDownZS.Location = new Point(nudUpDownZS.Location.X, FormStyleConfig.CalculateY(checkBoxZS, nudUpDownZS.Height));
            labelZS.Location = new Point(labelZS.Location.X, FormStyleConfig.CalculateY(checkBoxZS, labelZS.Height));
            txtBoxZS.Location = new Point(txtBoxZS.Location.X, FormStyleConfig.CalculateY(checkBoxZS, txtBoxZS.Height));

            // These controls sit directly on panClose, so the panel loops above do not reach them
            // and they are positioned one by one.
            this.SetControl(chkBoxConfirm);

            this.SetControl(chkIsPartTrade);

            this.SetControl(btnSubmit);
            this.SetControl(btnCancel);
        }

        /// <summary>
        /// 自定义字体
        /// </summary>
        private void SetFont()
        {
            //交易信息栏
            foreach (Control control in pnlTrade.Controls)
            {
                // Every control in the trade panel gets the same font regardless of type; the
                // market and limit panels below filter by control type.
                control.Font = ReactFont.SixTeenFont;
            }
            //市价信息栏
            foreach (Control control in pnlS.Controls)
            {
                // Only labels, checkboxes, NumericUpDownEx and ComboBoxEx in pnlS are changed
                // here. The read-only quote box txtBoxSHQ gets its larger font further down.
                if (control is Label || control is CheckBox || control is OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx || control is ComboBoxEx)
                {
                    control.Font = ReactFont.SixTeenFont;
                }
            }

            //指价信息栏
            foreach (Control control in pnlX.Controls)
            {
                if (control is Label || control is CheckBox || control is RadioButton || control is ComboBoxEx || control is ZenvovelButton)
                {
                    control.Font = ReactFont.SixTeenFont;
                }
            }

            // The range hint and the buttons use the smaller font, and the two quote boxes use the
            // larger one. These assignments come after the loops and override whatever a loop set.
            labelQtyScope.Font = ReactFont.FourTeenFont;
            labMask.Font = ReactFont.SixTeenFont;

            txtBoxXHQ.Font = ReactFont.TwentyTwoFont;
            txtBoxSHQ.Font = ReactFont.TwentyTwoFont;

            txtBoxZS.Font = ReactFont.SixTeenFont;
            txtBoxZY.Font = ReactFont.SixTeenFont;
            txtDetails.Font = ReactFont.SixTeenFont;

            chkBoxConfirm.Font = ReactFont.SixTeenFont;
            chkIsPartTrade.Font = ReactFont.SixTeenFont;

            nudUpDownZS.Font = ReactFont.SixTeenFont;
            nudUpDownZY.Font = ReactFont.SixTeenFont;

            btnSubmit.Font = ReactFont.FourTeenFont;
            btnCancel.Font = ReactFont.FourTeenFont;
            btnMax.Font = ReactFont.FourTeenFont;

            toolStripStatusLabel1.Font = ReactFont.SixTeenFont;
        }

        /// <summary>
        /// 控件文本
        /// </summary>
        private void SetControlText()
        {
            string coment = lbHoldPrice.Text;

            // Captions come from resource keys, so the designer texts are only placeholders. The
            // rest of the labels in pnlTrade and pnlX keep their designer text or are filled
            // during Load.
            labelTradeType.Text = ReaderResourceObject.GetResourceString("TradingType");
            btnCancel.Text = ReaderResourceObject.GetResourceString("CANCEL");
            btnMax.Text = ReaderResourceObject.GetResourceString("Max");
            btnSubmit.Text = ReaderResourceObject.GetResourceString("MakeSure");
            this.checkBoxZS.Text = ReaderResourceObject.GetResourceString("StopLoss");
            this.checkBoxZY.Text = ReaderResourceObject.GetResourceString("StopProfit");
            this.chkBoxConfirm.Text = ReaderResourceObject.GetResourceString("Confirm");
            this.chkBoxDianCha.Text = ReaderResourceObject.GetResourceString("chkDianCha");
            this.chkBoxFSJC.Text = ReaderResourceObject.GetResourceString("EnableFSJC");
            this.labBuySell.Text = ReaderResourceObject.GetResourceString("Direction");
            this.labCommodity.Text = ReaderResourceObject.GetResourceString("TradeCommodity");
            labDetail.Text = ReaderResourceObject.GetResourceString("Detail");
            this.labMask.Text = ReaderResourceObject.GetResourceString("Continue");
            this.labPeriod.Text = ReaderResourceObject.GetResourceString("ValidTime");
            this.labQty.Text = ReaderResourceObject.GetResourceString("labQuantity");
            this.rdoButtonBuy.Text = ReaderResourceObject.GetResourceString("BUYSELL1");
            this.rdoButtonSell.Text = ReaderResourceObject.GetResourceString("BUYSELL2");
            this.labelTrader.Text = ReaderResourceObject.GetResourceString("Firm");

            // The dialog uses the icon from shared system config, and the message boxes below
            // reuse it through this.Icon.
            Icon = CommonMemoryData.GetInstance().SysConfigInfo.SysIcon;
        }

        /// <summary>
        /// 设置颜色信息
        /// </summary>
        private void SetColor()
        {
            // Labels and radio buttons in the trade panel, and labels and checkboxes in the other
            // two panels, take the theme foreground colour; input controls are coloured one by one
            // further down.
            foreach (Control input in pnlTrade.Controls)
            {
                if (input is Label || input is RadioButton)
                {
                    input.ForeColor = SysColors.ForeColor;
                }
            }
            foreach (Control input in pnlS.Controls)
            {
                if (input is Label || input is CheckBox)
                {
                    input.ForeColor = SysColors.ForeColor;
                }
            }
            foreach (Control input in pnlX.Controls)
            {
                if (input is Label || input is CheckBox)
                {
                    input.ForeColor = SysColors.ForeColor;
                }
            }

            btnCancel.ForeColor = SysColors.ButtonForeColor;
            btnSubmit.ForeColor = SysColors.ButtonForeColor;
            labMask.ForeColor = SysColors.ForeColor;
            rdoButtonBuy.ForeColor = SysColors.ForeColor;
            rdoButtonSell.ForeColor = SysColors.ForeColor;
            chkBoxConfirm.ForeColor = SysColors.ForeColor;
            chkIsPartTrade.ForeColor = SysColors.ForeColor;

            BackColor = SysColors.ShowDialogTopColor;
            MouseEnterBoxBackColor = SysColors.ScrollBarColor;

            btnMax.FlatAppearance.MouseOverBackColor = SysColors.SellButtonMouseMoveColor;
            btnMax.FlatAppearance.MouseDownBackColor = SysColors.SellButtonMouseMoveColor;
        
            TitleFontColor = SysColors.FormTopForColor;

            statusStrip1.BackColor = SysColors.PanelBackColor;

            // Chained assignment gives the outer panel and all three inner panels the same content
            // background colour.
            this.panClose.BackColor = this.pnlS.BackColor = this.pnlX.BackColor = this.pnlTrade.BackColor = SysColors.ShowDialogContentColor;

            btnMax.BackColor = SysColors.SellButtonBackColor;
            btnMax.ForeColor = SysColors.ButtonForeColor;

            this.btnCancel.FlatAppearance.MouseOverBackColor = SysColors.CancelButtonMouseMoveColor;
            this.btnSubmit.FlatAppearance.MouseOverBackColor = SysColors.SureButtonMouseMoveColor;

            this.btnSubmit.BackColor = SysColors.SureButtonBackColor;
            this.btnCancel.BackColor = SysColors.CancelButtonBackColor;
            //「交易类型」，【商品】
            cboCommodity.IsShowBorderColor = true;
            cboTradeType.IsShowBorderColor = true;

            // The long chained assignments that follow give every combo, spinner and text box in
            // the dialog the same border, base, fore and arrow colours from SysColors.
            cboCommodity.MouseOverBorderColor = cboTradeType.MouseOverBorderColor = SysColors.CboBorderColor;
            //止损，止盈选择框
            nudUpDownZS.BorderColor = nudUpDownZY.BorderColor =
            //数量，反手摘牌，点差
            nudUpDownQty.BorderColor = nudUpDownFSJC.BorderColor = nudUpDownDianCha.BorderColor =
            cboTradeType.BorderColor =
            //交易商
            cboTrader.BorderColor = cboCommodity.BorderColor = SysColors.CboBorderColor;

            //有效期
            cboValidTime.BackColor = 
            cboTradeType.BackColor =
            //交易商
            cboTrader.BackColor = cboCommodity.BackColor = SysColors.CboBaseColor;

            cboValidTime.ForeColor = cboTradeType.ForeColor =
            //交易商
            cboTrader.ForeColor = cboCommodity.ForeColor = SysColors.ForeColor;
            cboTradeType.BaseColor =
            cboCommodity.BaseColor = SysColors.CboBaseColor;
            cboTradeType.ArrowColor = cboCommodity.ArrowColor = SysColors.CboArrowColor;

            //点差，反手摘牌，数量，止损，止盈
            nudUpDownDianCha.BackColor = nudUpDownFSJC.BackColor = nudUpDownQty.BackColor = nudUpDownZS.BackColor = nudUpDownZY.BackColor = SysColors.CboBaseColor;
            nudUpDownDianCha.BaseColor = nudUpDownFSJC.BaseColor = nudUpDownQty.BaseColor = nudUpDownZS.BaseColor = nudUpDownZY.BaseColor = SysColors.CboBaseColor;
            nudUpDownDianCha.ForeColor = nudUpDownFSJC.ForeColor = nudUpDownQty.ForeColor = nudUpDownZS.ForeColor = nudUpDownZY.ForeColor = SysColors.ForeColor;
            nudUpDownDianCha.ArrowColor = nudUpDownFSJC.ArrowColor = nudUpDownQty.ArrowColor = nudUpDownZS.ArrowColor = nudUpDownZY.ArrowColor = SysColors.CboArrowColor;

            //指价信息栏
            txtBoxXHQ.BackColor =
            txtBoxZY.BackColor = txtBoxZS.BackColor =
            //交易信息栏
            txtDetails.BackColor = SysColors.TextBoxBackColor;
            //下单按钮栏
            statusStrip1.BackColor = SysColors.ShowDialogContentColor;
            //市价信息输入框
            txtBoxSHQ.ForeColor = txtBoxXHQ.ForeColor =
            //指价信息栏
            txtBoxZY.ForeColor = txtBoxZS.ForeColor =
            //交易信息栏
            txtDetails.ForeColor = SysColors.ButtonForeColor;
            //状态栏
            this.toolStripStatusLabel1.ForeColor = SysColors.QutoShowDialogInfoForColor;

            // The three thin divider labels are coloured with the split container colour so they
            // read as separator lines.
            this.labSBottom.BackColor = this.labXBottom.BackColor = this.labTraderBottom.BackColor = SysColors.SplitContainerBackColor;

            // These set ForeColor on the ZS, ZY and details boxes a second time, so their final
            // text colour is SysColors.ForeColor rather than the ButtonForeColor assigned just
            // above.
            txtBoxZS.ForeColor = SysColors.ForeColor;
            txtBoxZS.BorderColor = SysColors.CmsBorderColor;
            txtBoxZY.ForeColor = SysColors.ForeColor;
            txtBoxZY.BorderColor = SysColors.CmsBorderColor;
            txtDetails.ForeColor = SysColors.ForeColor;
            txtDetails.BorderColor = SysColors.CmsBorderColor;
            rdoButtonBuy.ForeColor = SysColors.ForeColor;
            rdoButtonSell.ForeColor = SysColors.ForeColor;

            // Moves btnMax to the top of pnlS's z-order so it draws above any sibling whose
            // configured rectangle overlaps it.
            this.btnMax.BringToFront();
        }

        /// <summary>
        /// 绑定控件数据
        /// </summary>
        private void BindControlData()
        {
            // The binders run in a fixed order. Trade type first, then commodity and quantity,
            // point spread, validity, counterparty, detail enabling and FSJC quantity. An initial
            // quote fill comes next, and the confirm checkbox last.
            BindTradeType();

            BindCommodity();

            BindCustomerDianCha();

            BindValidTime();

            BindEspecialMember();

            BindTradeDetail();

            BindFSJCQty();

            // The initial quote fill happens before the subscription below, so the labels show
            // prices even if no refresh event ever arrives.
            BindTextBoxHQ(null);

            BindOrderConfirm();
            // From here on, each main-form quote refresh calls BindTextBoxHQ. The FormClosed
            // handler, Cancel and Escape remove the subscription again.
            this.mainForm.HQRefreshEvent += BindTextBoxHQ;
        }

        /// <summary>
        /// 设定控件的值
        /// </summary>
        private void SetControlValue()
        {
            //绑定交易类型
            SetComboBoxTradeType();
            //绑定控件组
            SetGroupBox();
            //绑定下单方式 
            SetSpecificOrder();
            //设定买卖方式
            SetBuySell();
            //设定止损止盈
            SetZSZY();
            //设定止损止盈符号
            this.SetZSZYSign();
        }
        /// <summary>
        /// 绑定下单类型
        /// </summary>
        private void BindTradeType()
        {
            // Builds the trade type list from ETradeType. Each item's key is the numeric value as
            // a string, and its caption comes from resource "ECloseTradeType" plus that number.
            try
            {
                lbTradeType.Text = ReaderResourceObject.GetResourceString("TraderType1");
                cboTradeType.Items.Clear();

                foreach (int value in Enum.GetValues(typeof(ETradeType)))//Enum.GetValues获得枚举数组
                {
                    string key = ReaderResourceObject.GetResourceString(string.Format("ECloseTradeType{0}", value));
                    string val = value.ToString();
                    if (!IsCloseAppointHolding)
                    {
                        // In the non-appointed case only the Market entry is added, so the combo
                        // holds a single item.
                        if (val == ETradeType.Market.ToString("d"))
                        {
                            CBListItemVO cb = new CBListItemVO(val, key);
                            cboTradeType.Items.Add(cb);
                        }
                    }
                    else
                    {
                        // In the appointed case every type is listed, except that Limit is left
                        // out for the 会员 identity. For example, a 客户 user gets both Market and
                        // Limit, while a 会员 user gets only Market.
                        EIdentity idType = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                        if (!(value == (int)ETradeType.Limit && idType == EIdentity.会员))
                        {
                            CBListItemVO cb = new CBListItemVO(val, key);
                            cboTradeType.Items.Add(cb);
                        }
                    }
                }
                // Selects the first entry. The resulting SelectedIndexChanged is ignored because
                // isFormFirstLoad is still true, so closeTradeType keeps the value the caller
                // passed.
                cboTradeType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("绑定交易类型出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 绑定下单的方式
        /// </summary>
        private void BindOrderConfirm()
        {
            // The confirm and spread checkboxes start from the saved settings, and the spread
            // spinner is usable only while its checkbox is ticked.
            this.chkBoxConfirm.Checked = ReactSetInfo.ShowDialog;
            this.chkBoxDianCha.Checked = ReactSetInfo.CheckBoxDianCha;
            this.nudUpDownDianCha.Enabled = chkBoxDianCha.Checked;
        }

        /// <summary>
        /// 绑定商品信息
        /// </summary>
        private void BindCommodity()
        {
            try
            {
                // Only the label depends on orderShwoInfo; BindQty runs either way.
                if (orderShwoInfo != null)
                {
                    lbCommodity.Text = this.orderShwoInfo.commodityName;
                }
                BindQty();
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("绑定商品出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 绑定交易数量控件
        /// </summary>
        private void BindQty()
        {
            try
            {
                // Computes the allowed quantity from the close info for the current direction. For
                // example, with buy and CloseMaxBuyQty 30 the range is 1 to 30, while a maximum of
                // 0, or a commodity missing from the list, gives 0 to 0.
                string buySell = currentBuySell;
                decimal dQtyMinValue = decimal.Zero;
                long lQtyMaxValue = 0;
                if (closeCommodityInfoList != null && closeCommodityInfoList.ContainsKey(currentCommodityID))
                {
                    if (buySell == EBuySell.买.ToString("d"))
                    {
                        lQtyMaxValue = ConvertType.StrToLong(closeCommodityInfoList[currentCommodityID].CloseMaxBuyQty.ToString());
                    }
                    else
                        if (buySell == EBuySell.卖.ToString("d"))
                        {
                            lQtyMaxValue = ConvertType.StrToLong(closeCommodityInfoList[currentCommodityID].CloseMaxSellQty.ToString());
                        }
                    // A minimum of 1 is used only when there is something to close, so an empty
                    // position shows a 0 to 0 range rather than 1 to 0.
                    if (lQtyMaxValue > 0)
                    {
                        dQtyMinValue = decimal.One;
                    }
                }
                qtyMaxValue = lQtyMaxValue;
                qtyMinValue = dQtyMinValue;

                // The spinner starts at the full maximum, and the range hint is built from the
                // FillRangeBetween resource using the minimum and maximum as its two arguments.
                nudUpDownQty.Value = qtyMaxValue;
                labelQtyScope.Text = string.Format(ReaderResourceObject.GetResourceString("FillRangeBetween"), qtyMinValue, qtyMaxValue);
                // A caller-supplied MaxCloseQty wins as the starting value. For example, with
                // maximum 30 and MaxCloseQty 10 the spinner shows 10 while the hint still reads 1
                // to 30.
                if (this.MaxCloseQty != 0)
                {
                    nudUpDownQty.Value = this.MaxCloseQty;
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("绑定交易数量出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 绑定客户点差
        /// </summary>
        private void BindCustomerDianCha()
        {
            try
            {
                // Loads the spread limits and default for the current commodity. The dictionary
                // indexer is not guarded, so an unknown commodity throws, is logged, and leaves
                // dianChaMinValue and dianChaMaxValue at their initial -1.
                Dictionary<string, CommodityCollectionVO> dicCommodity = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                if (dicCommodity == null || dicCommodity.Count == 0)
                {
                    return;
                }

                // These limits are the bounds DataCheckOn enforces and the range shown by the
                // spread spinner's Enter hint.
                dianChaMaxValue = ConvertType.StrToDecimal(dicCommodity[currentCommodityID].UserReactMaxDotDiff.ToString());
                dianChaMinValue = ConvertType.StrToDecimal(dicCommodity[currentCommodityID].UserReactMinDotDiff.ToString());
                nudUpDownDianCha.Value = ConvertType.StrToDecimal(dicCommodity[currentCommodityID].UserReactDefaultDotDiff.ToString());
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("绑定客户点差出错，错误原因：" + ex.Message);
            }
        }
        private void BindValidTime()
        {
            try
            {
                Dictionary<string, CommodityCollectionVO> dicCommodity = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                if (dicCommodity == null || dicCommodity.Count == 0)
                {
                    return;
                }

                long maxValidTime = dicCommodity[currentCommodityID].MaxValidDays;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("绑定有效期限出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 绑定交易商
        /// </summary>
        private void BindEspecialMember()
        {
            try
            {
                // Clears the read-only trader box first, so an early return below leaves it empty.
                this.cboTrader.Clear();

                // If an explicit counterparty ID was given, it is mapped through the all-member
                // table when that table has it and shown unchanged otherwise.
                if (otherID.Trim().Length > 0)
                {
                    //绑定客户交易商
                    string iid = otherID.Trim();
                    string especiaID = string.Empty;
                    Hashtable especialMember = (Hashtable)AllEspecialMemberCollectionHandle.GetAllEspecialMemberCollection();
                    if (especialMember != null && especialMember.ContainsKey(iid))
                    {
                        especiaID = ((EspecialMemberCollectionVO)especialMember[iid]).EspecialMemberID;
                    }
                    else
                    {
                        especiaID = iid;
                    }
                    this.cboTrader.Text = especiaID;
                }
                else
                {
                    List<EspecialMemberCollectionVO> listEspecialMember = (List<EspecialMemberCollectionVO>)EspecialMemberCollectionHandle.GetEspecialMemberCollection();
                    if (listEspecialMember == null || listEspecialMember.Count == 0)
                    {
                        return;
                    }
                    // Without an explicit ID, each entry in the member list is written to the box
                    // in turn, so the text ends up as the last entry's EspecialMemberID.
                    foreach (EspecialMemberCollectionVO memmemberCollectionVO in listEspecialMember)
                    {
                        string tradeTargerID = memmemberCollectionVO.EspecialMemberID;
                        this.cboTrader.Text = tradeTargerID;
                    }

                }
                // The visible counterparty label mirrors the hidden trader box, and cboTrader.Text
                // is what GetOrderRequestVOS sends as TradeTargerID.
                this.lbOtherID.Text = this.cboTrader.Text;

                int idType = ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("绑定客交易对手出错，错误原因：" + ex.Message);
            }

        }

        /// <summary>
        /// 绑定交易量明细
        /// </summary>
        private void BindTradeDetail()
        {
            // Commodity and direction can be changed only when the dialog is not tied to a
            // specific holding or to a total-holding selection.
            this.cboCommodity.Enabled = !isCloseAppointHolding && !IsCloseFromTotalHolding;
            this.rdoButtonBuy.Enabled = !isCloseAppointHolding && !IsCloseFromTotalHolding;
            this.rdoButtonSell.Enabled = !isCloseAppointHolding && !IsCloseFromTotalHolding;

            // For a limit order on an appointed holding the quantity is locked; in every other
            // case this method leaves the quantity spinner's Enabled state alone.
            if (CloseTradeType == ETradeType.Limit)
            {
                this.nudUpDownQty.Enabled = !isCloseAppointHolding;
            }
        }

        /// <summary>
        /// 绑定反手摘牌信息
        /// </summary>
        private void BindFSJCQty()
        {
            try
            {
                // Loads the FSJC quantity limits for the current commodity. An unknown commodity
                // throws on the indexer, is logged, and leaves both limits at -1.
                Dictionary<string, CommodityCollectionVO> dicCommodity = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                if (dicCommodity == null || dicCommodity.Count == 0)
                {
                    return;
                }

                fSJCMaxValue = ConvertType.StrToDecimal(dicCommodity[currentCommodityID].SingleMaxHoldQty.ToString());
                fSJCMinValue = ConvertType.StrToDecimal(dicCommodity[currentCommodityID].SingleMinHoldQty.ToString());

                // The FSJC spinner starts at the minimum allowed quantity, which is also the
                // lowest value DataCheckOn accepts.
                nudUpDownFSJC.Value = fSJCMinValue;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("绑定反手建仓交易数量出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 市价及行情信息
        /// </summary>
        private void BindTextBoxHQ(object o)
        {
            try
            {
                // refreshGNFlag acts as a busy marker. A call that finds it false returns at once,
                // and this method clears it while it updates the labels.
                if (!refreshGNFlag)
                {
                   
                    return;
                }
                this.refreshGNFlag = false;

                string buySell = currentBuySell;
                string commodityID = currentCommodityID;

                // The quote source depends on the logged-in identity: client quotes for 客户 and
                // member quotes for 会员. Any other identity leaves the labels unchanged.
                EIdentity idType = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                if (idType == EIdentity.客户)
                {
                    Dictionary<string, CommDataCollectionVO> dicCommData = (Dictionary<string, CommDataCollectionVO>)CommDataCollectionHandle.GetCommDataCollection();
                    // When no quote collection is available there is nothing to show, so the
                    // method returns. The finally block restores the flag on this path as on every
                    // other.
                    if (dicCommData == null)
                    {
                        refreshGNFlag = true;
                        return;
                    }

                    if ((buySell == EBuySell.买.ToString("d") || buySell == EBuySell.卖.ToString("d")) && dicCommData.ContainsKey(commodityID))
                    {
                        Dictionary<string, CommodityCollectionVO> dicCommodity = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                        if (dicCommodity != null && dicCommodity.ContainsKey(commodityID))
                        {
                            CommodityCollectionVO commodityCollectionVO = dicCommodity[commodityID];
                            if (commodityCollectionVO != null)
                            {
                                // Quotes and derived prices are formatted to the commodity's price
                                // precision with the "f{n}" format.
                                int minPriceCount = BizController.GetMinSpreadPriceCount(commodityCollectionVO);

                                CommDataCollectionVO commDataCollectionVO = dicCommData[commodityID];
                                if (buySell == EBuySell.买.ToString("d"))
                                {
                                    this.txtBoxXHQ.BackColor = SysColors.BuyButtonBackColor;
                                    this.txtBoxSHQ.BackColor = SysColors.BuyButtonBackColor;

                                    SetTextSHQCallback(commDataCollectionVO.BuyPrice.ToString(string.Format("f{0}", minPriceCount)));
                                    SetTextXHQCallback(commDataCollectionVO.BuyPrice.ToString(string.Format("f{0}", minPriceCount)));
                                    // For buy, the ZS reference is the price plus
                                    // StopLossOrderDotDiff ticks and the ZY reference is the price
                                    // minus StopProfitOrderDotDiff ticks. For example, BuyPrice
                                    // 100.00, 5 and 3 ticks of 0.01 at precision 2 give "100.05"
                                    // and "99.97".
                                    double stopLossPrice = commDataCollectionVO.BuyPrice + commodityCollectionVO.StopLossOrderDotDiff * commodityCollectionVO.PriceMinChange;
                                    double stopProfitPrice = commDataCollectionVO.BuyPrice - commodityCollectionVO.StopProfitOrderDotDiff * commodityCollectionVO.PriceMinChange;
                                    SetTextXZSCallback(stopLossPrice.ToString(string.Format("f{0}", minPriceCount)));
                                    SetTextXZYCallback(stopProfitPrice.ToString(string.Format("f{0}", minPriceCount)));
                                }
                                else if (buySell == EBuySell.卖.ToString("d"))
                                {
                                    this.txtBoxXHQ.BackColor = SysColors.SellButtonBackColor;
                                    this.txtBoxSHQ.BackColor = SysColors.SellButtonBackColor;
                                    SetTextSHQCallback(commDataCollectionVO.SellPrice.ToString(string.Format("f{0}", minPriceCount)));
                                    SetTextXHQCallback(commDataCollectionVO.SellPrice.ToString(string.Format("f{0}", minPriceCount)));
                                    // For sell the offsets are reversed. For example, SellPrice
                                    // 100.00 with 5 loss ticks and 3 profit ticks of 0.01 gives a
                                    // ZS reference of 99.95 and a ZY reference of 100.03.
                                    double stopLossPrice = commDataCollectionVO.SellPrice - commodityCollectionVO.StopLossOrderDotDiff * commodityCollectionVO.PriceMinChange;
                                    double stopProfitPrice = commDataCollectionVO.SellPrice + commodityCollectionVO.StopProfitOrderDotDiff * commodityCollectionVO.PriceMinChange;
                                    SetTextXZSCallback(stopLossPrice.ToString(string.Format("f{0}", minPriceCount)));
                                    SetTextXZYCallback(stopProfitPrice.ToString(string.Format("f{0}", minPriceCount)));
                                }
                            }
                        }
                    }
                }
                else if (idType == EIdentity.会员)
                {

                    // The member branch repeats the client logic step by step but reads the member
                    // quote collection.
                    Dictionary<string, CommDataMemberCollectionVO> dicMemberCommData = (Dictionary<string, CommDataMemberCollectionVO>)MemberCommDataColletionHandle.GetCommDataMemberCollection();
                    if (dicMemberCommData == null)
                    {
                        refreshGNFlag = true;
                        return;
                    }
                    if (buySell == EBuySell.买.ToString("d") || buySell == EBuySell.卖.ToString("d"))
                    {
                        if (dicMemberCommData.ContainsKey(commodityID))
                        {
                            Dictionary<string, CommodityCollectionVO> dicCommodity = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                            if (dicCommodity != null && dicCommodity.ContainsKey(commodityID))
                            {
                                CommodityCollectionVO commodityCollectionVO = dicCommodity[commodityID];
                                if (commodityCollectionVO != null)
                                {
                                    int minPriceCount = BizController.GetMinSpreadPriceCount(commodityCollectionVO);

                                    CommDataMemberCollectionVO commDataCollectionVO = dicMemberCommData[commodityID];
                                    if (buySell == EBuySell.买.ToString("d"))
                                    {
                                        this.txtBoxXHQ.BackColor = SysColors.BuyButtonBackColor;
                                        this.txtBoxSHQ.BackColor = SysColors.BuyButtonBackColor;

                                        SetTextSHQCallback(commDataCollectionVO.BuyPrice.ToString(string.Format("f{0}", minPriceCount)));
                                        SetTextXHQCallback(commDataCollectionVO.BuyPrice.ToString(string.Format("f{0}", minPriceCount)));
                                        double stopLossPrice = commDataCollectionVO.BuyPrice + commodityCollectionVO.StopLossOrderDotDiff * commodityCollectionVO.PriceMinChange;
                                        double stopProfitPrice = commDataCollectionVO.BuyPrice - commodityCollectionVO.StopProfitOrderDotDiff * commodityCollectionVO.PriceMinChange;
                                        SetTextXZSCallback(stopLossPrice.ToString(string.Format("f{0}", minPriceCount)));
                                        SetTextXZYCallback(stopProfitPrice.ToString(string.Format("f{0}", minPriceCount)));
                                    }
                                    else if (buySell == EBuySell.卖.ToString("d"))
                                    {
                                        this.txtBoxXHQ.BackColor = SysColors.SellButtonBackColor;
                                        this.txtBoxSHQ.BackColor = SysColors.SellButtonBackColor;
                                        SetTextSHQCallback(commDataCollectionVO.SellPrice.ToString(string.Format("f{0}", minPriceCount)));
                                        SetTextXHQCallback(commDataCollectionVO.SellPrice.ToString(string.Format("f{0}", minPriceCount)));
                                        double stopLossPrice = commDataCollectionVO.SellPrice - commodityCollectionVO.StopLossOrderDotDiff * commodityCollectionVO.PriceMinChange;
                                        double stopProfitPrice = commDataCollectionVO.SellPrice + commodityCollectionVO.StopProfitOrderDotDiff * commodityCollectionVO.PriceMinChange;
                                        SetTextXZSCallback(stopLossPrice.ToString(string.Format("f{0}", minPriceCount)));
                                        SetTextXZYCallback(stopProfitPrice.ToString(string.Format("f{0}", minPriceCount)));
                                    }
                                }
                            }
                        }
                    }
                }
                this.refreshGNFlag = true;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("绑定行情出错，错误原因：" + ex.Message);
            }
            finally
            {
                // The flag is reset on every exit, including the early return at the top and any
                // exception, so the next refresh event always runs.
                refreshGNFlag = true;
            }
        }
        /// <summary>
        /// 设置市价栏的信息
        /// </summary>
        /// <param name="o"></param>
        private void SetTextSHQCallback(object o)
        {
            // Send blocks until the main form's synchronization context has run the setter, so the
            // label text is updated on that context even when a quote event arrives on another
            // thread.
            SendOrPostCallback sendOrPostCallback = new SendOrPostCallback(SetTextSHQ);
            mainForm.synchronizationContest.Send(sendOrPostCallback, o);
        }
        private void SetTextSHQ(object o)
        {
            lbPriceValue.Text = o.ToString();
        }

        /// <summary>
        /// 设置指价栏的行情
        /// </summary>
        /// <param name="o"></param>
        private void SetTextXHQCallback(object o)
        {
            SendOrPostCallback sendOrPostCallback = new SendOrPostCallback(SetTextXHQ);
            mainForm.synchronizationContest.Send(sendOrPostCallback, o);
        }
        private void SetTextXHQ(object o)
        {
            lbCurPriceValue.Text = o.ToString();
        }

        private void SetTextXZSCallback(object o)
        {
            SendOrPostCallback sendOrPostCallback = new SendOrPostCallback(SetTextXZS);
            mainForm.synchronizationContest.Send(sendOrPostCallback, o);
        }
        private void SetTextXZS(object o)
        {
            // Guards the ZS reference box; the ZY setter below writes without this check.
            if (txtBoxZS != null)
            {
                txtBoxZS.Text = o.ToString();
            }
        }

        private void SetTextXZYCallback(object o)
        {
            SendOrPostCallback sendOrPostCallback = new SendOrPostCallback(SetTextXZY);
            mainForm.synchronizationContest.Send(sendOrPostCallback, o);
        }

        private void SetTextXZY(object o)
        {
            txtBoxZY.Text = o.ToString();
        }


        /// <summary>
        /// 给下单方式的combox赋值
        /// </summary>
        private void SetComboBoxTradeType()
        {
        }

        /// <summary>
        /// 选择不同的交易类型，控制相应的控件组显示（市价，指价）
        /// </summary>
        private void SetGroupBox()
        {
            // Compares the numeric form of closeTradeType with each enum value's digit string.
            // Market shows and enables only pnlS, Limit shows and enables only pnlX, and any other
            // value leaves both panels as they are.
            string type = ((int)closeTradeType).ToString("d");
            if (type == ETradeType.Market.ToString("d"))
            {
                this.pnlS.Visible = true;//市价单
                this.pnlS.Enabled = true; 
                this.pnlX.Visible = false;//指价单
                this.pnlX.Enabled = false;
            }
            else if (type == ETradeType.Limit.ToString("d"))
            {
                this.pnlS.Visible = false;
                this.pnlS.Enabled = false;
                this.pnlX.Visible = true;
                this.pnlX.Enabled = true;
            }
        }

        private void SetSpecificOrder()
        {
            try
            {

                // A close trades against the holding's original direction. For example, a holding
                // with OriginBuySell 买 makes currentBuySell 卖, and the reverse also holds.
                if (isCloseAppointHolding)
                {
                    if (closeCommodityInfoList != null && closeCommodityInfoList.ContainsKey(currentCommodityID))
                    {
                        CloseCommodityInfoVO closeCommodityInfoVO = closeCommodityInfoList[currentCommodityID];
                        if (closeCommodityInfoVO.OriginBuySell == EBuySell.买.ToString("d"))
                        {
                            currentBuySell = EBuySell.卖.ToString("d");
                        }
                        else if (closeCommodityInfoVO.OriginBuySell == EBuySell.卖.ToString("d"))
                        {
                            currentBuySell = EBuySell.买.ToString("d");
                        }

                        Dictionary<string, CommodityCollectionVO> dicCommodity = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                        if (dicCommodity != null && dicCommodity.ContainsKey(currentCommodityID))
                        {
                            // For an appointed holding the details line is holding ID, localized
                            // direction and commodity name, separated by spaces.
                            string detailsInfo = string.Format("{0} {1} {2}", closeCommodityInfoVO.HoldingID.ToString(), ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", ConvertType.StrToInt(currentBuySell))), dicCommodity[currentCommodityID].CommodityName);
                            txtDetails.Text = detailsInfo;
                        }
                    }
                }
                else
                    if (IsCloseFromTotalHolding)
                    {
                        if (closeCommodityInfoList != null && closeCommodityInfoList.ContainsKey(currentCommodityID))
                        {
                            CloseCommodityInfoVO closeCommodityInfoVO = closeCommodityInfoList[currentCommodityID];
                            if (closeCommodityInfoVO.OriginBuySell == EBuySell.买.ToString("d"))
                            {
                                currentBuySell = EBuySell.卖.ToString("d");
                            }
                            else if (closeCommodityInfoVO.OriginBuySell == EBuySell.卖.ToString("d"))
                            {
                                currentBuySell = EBuySell.买.ToString("d");
                            }

                            Dictionary<string, CommodityCollectionVO> dicCommodity = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                            if (dicCommodity != null && dicCommodity.ContainsKey(currentCommodityID))
                            {
                                // The total-holding details line omits the holding ID and carries
                                // a trailing space.
                                string detailsInfo = string.Format("{0} {1} ", ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", ConvertType.StrToInt(currentBuySell))), dicCommodity[currentCommodityID].CommodityName);
                                txtDetails.Text = detailsInfo;
                            }
                        }
                    }
                // Repeats BindTradeDetail's locking of the commodity and direction controls after
                // the direction may have changed.
                rdoButtonBuy.Enabled = !isCloseAppointHolding && !IsCloseFromTotalHolding;
                rdoButtonSell.Enabled = !isCloseAppointHolding && !IsCloseFromTotalHolding;
                this.cboCommodity.Enabled = !isCloseAppointHolding && !IsCloseFromTotalHolding;
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("设定指定单号平仓出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 设置买卖方式
        /// </summary>
        private void SetBuySell()
        {
            // The two checks run in sequence, so the second one decides the quote box colour. A
            // buy value ends with buy colour, a sell value ends with sell colour, and any other
            // value ends with buy colour and neither radio checked.
            if (currentBuySell == EBuySell.买.ToString("d"))
            {
                rdoButtonBuy.Checked = true;
                this.txtBoxSHQ.BackColor = SysColors.BuyButtonBackColor; 
            }
            else
            {
                rdoButtonBuy.Checked = false;
                this.txtBoxSHQ.BackColor = SysColors.SellButtonBackColor; 
            }
            if (currentBuySell == EBuySell.卖.ToString("d"))
            {
                rdoButtonSell.Checked = true;
                this.txtBoxSHQ.BackColor = SysColors.SellButtonBackColor; 
            }
            else
            {
                rdoButtonSell.Checked = false;
                this.txtBoxSHQ.BackColor = SysColors.BuyButtonBackColor; 
            }

        }

        /// <summary>
        /// 设置止损止盈
        /// </summary>
        private void SetZSZY()
        {
            // Makes the ZS and ZY spinners step by the commodity's minimum price change and show
            // its precision. For example, with a change of 0.01 at precision 2, each click moves
            // the value by 0.01.
            try
            {
                Dictionary<string, CommodityCollectionVO> dicCommodity = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                if (dicCommodity != null && dicCommodity.ContainsKey(currentCommodityID))
                {
                    CommodityCollectionVO commodityCollectionVO = dicCommodity[currentCommodityID];
                    if (commodityCollectionVO != null)
                    {
                        decimal priceMinChange = ConvertType.StrToDecimal(commodityCollectionVO.PriceMinChange.ToString());
                        int minPriceCount = BizController.GetMinSpreadPriceCount(commodityCollectionVO);
                        nudUpDownZS.Increment = priceMinChange;
                        nudUpDownZY.Increment = priceMinChange;
                        nudUpDownZS.DecimalPlaces = minPriceCount;
                        nudUpDownZY.DecimalPlaces = minPriceCount;
                    }
                }
                // For an appointed holding, the spinners' text is pre-filled from the holding's
                // stored ZS and ZY values.
                if (isCloseAppointHolding)
                {

                    if (closeCommodityInfoList != null && closeCommodityInfoList.ContainsKey(currentCommodityID))
                    {
                        CloseCommodityInfoVO closeCommodityInfoVO = closeCommodityInfoList[currentCommodityID];
                        nudUpDownZS.Text = closeCommodityInfoVO.ZS.ToString();
                        nudUpDownZY.Text = closeCommodityInfoVO.ZY.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("设定止损止盈出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 给<显示“止损<”和“止盈>”
        /// </summary>
        public void SetZSZYSign()
        {
            // Sets the comparison signs from the checked radio: AlertCondition7 on ZS and
            // AlertCondition9 on ZY for buy, swapped for sell. OrderXCheckData later compares
            // these label texts with ">" and "<".
            if (this.rdoButtonBuy.Checked)
            {
                //止损<现价   止盈 >现价
                this.labelZS.Text = ReaderResourceObject.GetResourceString("AlertCondition7");
                this.labelZY.Text = ReaderResourceObject.GetResourceString("AlertCondition9");
            }
            else if (this.rdoButtonSell.Checked)
            {
                //止损＞现价   止盈 <现价
                this.labelZS.Text = ReaderResourceObject.GetResourceString("AlertCondition9");
                this.labelZY.Text = ReaderResourceObject.GetResourceString("AlertCondition7");
            }
        }
        /// <summary>
        /// 获取买卖方式
        /// </summary>
        /// <returns></returns>
        private string GetBuySell()
        {
            // Recovers the direction by comparing the label with the two localized direction
            // strings. If neither matches, the result is an empty string.
            string buySell = string.Empty;
            if (this.lbBuySellValue.Text == ReaderResourceObject.GetResourceString("HQBuySell1"))
            {
                buySell = EBuySell.买.ToString("d");
            }
            else
                if (this.lbBuySellValue.Text == ReaderResourceObject.GetResourceString("HQBuySell2"))
                {
                    buySell = EBuySell.卖.ToString("d");
                }
            return buySell;
        }
        /// <summary>
        /// 设置状态栏信息
        /// </summary>
        /// <param name="msg"></param>
        private void SetStatusInfo(string msg)
        {
            // A failure dialog is shown when FailShowDialog is set; otherwise the message goes to
            // the status bar without interrupting the user.
            if (ReactSetInfo.FailShowDialog)
            {
                MyMessageBox.MyMessageBox myMessageBox = new MyMessageBox.MyMessageBox(msg, ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                myMessageBox.ShowDialog();
            }
            else
            {
                ShowLableInfo(msg);
            }
        }

        /// <summary>
        /// 显示「状态信息栏」文本框的提示信息
        /// </summary>
        /// <param name="msg"></param>
        private void ShowLableInfo(string msg)
        {
            toolStripStatusLabel1.Text = msg;
        }

        /// <summary>
        /// 设置状态栏信息
        /// </summary>
        /// <param name="msg"></param>
        private void ShowStatusInfo(string msg)
        {
            // Unlike SetStatusInfo, this always shows an error dialog and ignores the
            // FailShowDialog setting.
            MyMessageBox.MyMessageBox myMessageBox = new MyMessageBox.MyMessageBox(msg, ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
            myMessageBox.ShowDialog();
        }

        /// <summary>
        /// 清除状态栏信息
        /// </summary>
        private void ResetStatusInfo()
        {
            toolStripStatusLabel1.Text = "";
        }

        /// <summary>
        /// BUTTON最大版
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMax_Click(object sender, EventArgs e)
        {
            // Copies the computed maximum, not MaxCloseQty, into the quantity spinner.
            nudUpDownQty.Value = ConvertType.StrToDecimal(qtyMaxValue.ToString());
        }

        /// <summary>
        /// 选择交易类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxTradeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores the SelectedIndex = 0 raised while BindTradeType runs during Load.
                if (isFormFirstLoad)
                {
                    return;
                }
                ComboBox combox = (ComboBox)sender;
                // The selected item's key is the enum's numeric string from BindTradeType, so
                // parsing it restores the ETradeType value.
                closeTradeType = (ETradeType)ConvertType.StrToInt(((CBListItemVO)combox.SelectedItem).Key);
                SetGroupBox();
            
                string tradeType = ((CBListItemVO)combox.SelectedItem).Key;

                // Switching to Limit reapplies the commodity's increment and precision to the ZS
                // and ZY spinners, and the ZS/ZY pre-fill for an appointed holding.
                if (tradeType == ((int)ETradeType.Limit).ToString("d"))
                {
                    SetZSZY();
                     
                }
                // When this assignment changes the value, the ValueChanged handlers run and
                // replace 0 with the current reference price from txtBoxZS or txtBoxZY, if that
                // box has text.
                this.nudUpDownZS.Value = 0;
                this.nudUpDownZY.Value = 0;
               
                BindQty();

                // For an appointed holding, the quantity can be edited only in Market mode.
                if (IsCloseAppointHolding)
                {
                    nudUpDownQty.Enabled = tradeType == ((int)ETradeType.Market).ToString("d");
                }
                ResetStatusInfo();
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("交易类型SelectedIndex事件出错，错误原因：" + ex.Message);
            }
        }


        /// <summary>
        /// 选择商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores selection changes raised while the dialog loads. After that, a new
                // commodity rebinds the quantity, quotes, spinner step, ZS/ZY, FSJC limits and
                // spread.
                if (isFormFirstLoad)
                {
                    return;
                }
                ComboBox combox = (ComboBox)sender;
                currentCommodityID = ((CBListItemVO)combox.SelectedItem).Key;
                BindQty();
                // The argument is ignored by BindTextBoxHQ; any non-null object works the same as
                // the null passed during Load.
                BindTextBoxHQ(new object());


                Dictionary<string, CommodityCollectionVO> dicCommodity = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
                if (dicCommodity != null && dicCommodity.ContainsKey(currentCommodityID))
                {
                    CommodityCollectionVO commodityCollectionVO = dicCommodity[currentCommodityID];
                    if (commodityCollectionVO != null)
                    {
                        decimal priceMinChange = ConvertType.StrToDecimal(commodityCollectionVO.PriceMinChange.ToString());
                        int minPriceCount = BizController.GetMinSpreadPriceCount(commodityCollectionVO);
                        nudUpDownZS.Increment = priceMinChange;
                        nudUpDownZY.Increment = priceMinChange;
                        nudUpDownZS.DecimalPlaces = minPriceCount;
                        nudUpDownZY.DecimalPlaces = minPriceCount;
                    }
                }
                // As in the trade type handler, resetting to 0 lets ValueChanged copy in the new
                // commodity's reference prices when those boxes have text.
                this.nudUpDownZS.Value = 0;
                this.nudUpDownZY.Value = 0;

                SetZSZY();
                //绑定反手摘牌交易数量
                BindFSJCQty();
                //绑定客户点差
                BindCustomerDianCha();
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("商品SelectedIndex事件出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 买入单选按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonBuy_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isFormFirstLoad)
                {
                    return;
                }
                // Switching direction raises CheckedChanged on both radios, and each handler
                // derives the same direction, so the quantity range and quotes are rebuilt twice
                // per switch.
                currentBuySell = rdoButtonBuy.Checked ? EBuySell.买.ToString("d") : EBuySell.卖.ToString("d");
                lbBuySellValue.Text = ReaderResourceObject.GetResourceString(rdoButtonBuy.Checked ? "HQBuySell1" : "HQBuySell2");
                BindQty();
                BindTextBoxHQ(new object());

                // Only the newly checked button updates the signs, so the two handlers do not
                // overwrite each other.
                if (rdoButtonBuy.Checked == true)
                {
                    // 止损<　止盈>
                    labelZS.Text = ReaderResourceObject.GetResourceString("AlertCondition7");
                    labelZY.Text = ReaderResourceObject.GetResourceString("AlertCondition9");
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("买单选按钮选中事件出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 卖出单选按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonSell_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isFormFirstLoad)
                {
                    return;
                }
                // Mirrors the buy handler, with the roles swapped: the checked state of the sell
                // button decides the direction and label.
                currentBuySell = rdoButtonSell.Checked ? EBuySell.卖.ToString("d") : EBuySell.买.ToString("d");
                lbBuySellValue.Text = ReaderResourceObject.GetResourceString(rdoButtonSell.Checked ? "HQBuySell2" : "HQBuySell1");
                BindQty();
                BindTextBoxHQ(new object());

                if (rdoButtonSell.Checked == true)
                {
                    //止损　＞　止盈　＜
                    labelZS.Text = ReaderResourceObject.GetResourceString("AlertCondition9");
                    labelZY.Text = ReaderResourceObject.GetResourceString("AlertCondition7");
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("卖单选按钮选中事件出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 数量控件获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownQty_Enter(object sender, EventArgs e)
        {
            // Selecting the first 100 characters highlights the whole entry so typing replaces it,
            // and the status bar shows the allowed range as whole numbers.
            nudUpDownQty.Select(0, 100);
            ShowLableInfo(string.Format(ReaderResourceObject.GetResourceString("ReminderCloseCountRange"), qtyMinValue.ToString("f0"), qtyMaxValue.ToString("f0")));
        }

        /// <summary>
        /// 数量控件失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownQty_Leave(object sender, EventArgs e)
        {
            ResetStatusInfo();
        }

        /// <summary>
        /// 客户点差
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxDianCha_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling and disabling follow the checkbox, and focus moves to the spinner with its
            // text selected so a new value can be typed at once.
            nudUpDownDianCha.Enabled = chkBoxDianCha.Checked;
            nudUpDownDianCha.Focus();
            nudUpDownDianCha.Select(0, 100);
        }

        /// <summary>
        /// 允许反手摘牌
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxFSJC_CheckedChanged(object sender, EventArgs e)
        {
            // The FSJC checkbox also enables the trader box, since its ID becomes the trade target
            // of the market request.
            nudUpDownFSJC.Enabled = chkBoxFSJC.Checked;
            cboTrader.Enabled = chkBoxFSJC.Checked;
            nudUpDownFSJC.Focus();
            nudUpDownFSJC.Select(0, 100);
        }

        /// <summary>
        /// 客户点差获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownDianCha_Enter(object sender, EventArgs e)
        {
            nudUpDownDianCha.Select(0, 100);
            ShowLableInfo(string.Format(ReaderResourceObject.GetResourceString("ReminderDianChanRangeBetween"), dianChaMinValue.ToString("f0"), dianChaMaxValue.ToString("f0")));
        }

        /// <summary>
        /// 客户点差失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownDianCha_Leave(object sender, EventArgs e)
        {
            ResetStatusInfo();
        }
        /// <summary>
        /// 反手摘牌获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownFSJC_Enter(object sender, EventArgs e)
        {
            nudUpDownFSJC.Select(0, 100);
            ShowLableInfo(string.Format(ReaderResourceObject.GetResourceString("ReminderFSJCRange"), fSJCMinValue.ToString("f0"), fSJCMaxValue.ToString("f0")));
        }

        /// <summary>
        /// 反手摘牌失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownFSJC_Leave(object sender, EventArgs e)
        {
            ResetStatusInfo();
        }

        /// <summary>
        /// 止损选择框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxZS_CheckedChanged(object sender, EventArgs e)
        {
            // The ZS spinner can be used only while its checkbox is ticked; focus moves to it even
            // when it has just been disabled.
            nudUpDownZS.Enabled = checkBoxZS.Checked;
            nudUpDownZS.Focus();
        }

        /// <summary>
        /// 止盈选择框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxZY_CheckedChanged(object sender, EventArgs e)
        {
            nudUpDownZY.Enabled = checkBoxZY.Checked;
            nudUpDownZY.Focus();
        }

        /// <summary>
        /// 止损盈亏有变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownZS_ValueChanged(object sender, EventArgs e)
        {
            // When the ZS value is 0 or exactly one tick, it jumps to the reference price in
            // txtBoxZS. For example, a first up-click from 0 to 0.01 becomes 100.05. The value
            // raises ValueChanged again, but 100.05 is neither 0 nor one tick, so the handler
            // stops.
            Dictionary<string, CommodityCollectionVO> dicCommodity = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
            if (dicCommodity != null && dicCommodity.ContainsKey(currentCommodityID))
            {
                CommodityCollectionVO commodityCollectionVO = dicCommodity[currentCommodityID];
                if (commodityCollectionVO != null)
                {
                    decimal priceMinChange = ConvertType.StrToDecimal(commodityCollectionVO.PriceMinChange.ToString());
                    if (nudUpDownZS.Value == 0 || nudUpDownZS.Value == priceMinChange)
                    {
                        if (txtBoxZS.Text.Trim().Length > 0)
                        {
                            nudUpDownZS.Value = ConvertType.StrToDecimal(txtBoxZS.Text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获得止盈盈亏有变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownZY_ValueChanged(object sender, EventArgs e)
        {
            // Same jump for ZY. A value of 0 or one price step is replaced by the txtBoxZY
            // reference price, and any other value is left as typed.
            Dictionary<string, CommodityCollectionVO> dicCommodity = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
            if (dicCommodity != null && dicCommodity.ContainsKey(currentCommodityID))
            {
                CommodityCollectionVO commodityCollectionVO = dicCommodity[currentCommodityID];
                if (commodityCollectionVO != null)
                {
                    decimal priceMinChange = ConvertType.StrToDecimal(commodityCollectionVO.PriceMinChange.ToString());
                    if (nudUpDownZY.Value == 0 || nudUpDownZY.Value == priceMinChange)
                    {
                        if (txtBoxZY.Text.Trim().Length > 0)
                        {
                            nudUpDownZY.Value = ConvertType.StrToDecimal(txtBoxZY.Text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Unsubscribes, records a non-submit outcome and closes; the FormClosed handler
            // unsubscribes once more.
            this.mainForm.HQRefreshEvent -= BindTextBoxHQ;
            isCloseButtonOKOrCancel = false;
            this.Close();
        }

        /// <summary>
        /// ESC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseOrder_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so Escape reaches the form even while a child control
            // has focus, and it behaves exactly like Cancel.
            Keys key = e.KeyCode;
            if (key == Keys.Escape)
            {
                this.mainForm.HQRefreshEvent -= BindTextBoxHQ;
                isCloseButtonOKOrCancel = false;
                this.Close();
            }
        }

        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Disables both buttons and the quote refresh for the duration of the submit. Each
                // failing check below re-enables them, and on success OrderSMessage or
                // OrderXMessage does it after the reply.
                SetSubmitControls(true);
                // Rejects an empty or zero quantity before any mode-specific check runs.
                if (string.IsNullOrEmpty(this.nudUpDownQty.Text) || ConvertType.StrToInt(this.nudUpDownQty.Text) == 0)
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("FillRightTradeCount"));
                    this.nudUpDownQty.Focus();
                    SetSubmitControls(false);
                    return;
                }
                string tradeType = ((int)closeTradeType).ToString("d");
                // DataCheckOn checks only the market-mode spread and FSJC inputs and returns true
                // for Limit. Mode-specific rules follow in OrderSCheckData or OrderXCheckData.
                if (!DataCheckOn(tradeType))
                {
                    SetSubmitControls(false);
                    return;
                }
                // The confirm preference is saved before the mode-specific checks, so it persists
                // even if the order is then rejected or the confirmation is declined.
                UpdateConfirmSet();
                if (tradeType == ETradeType.Market.ToString("d"))
                {
                    SubmitOrderS();
                }
                else
                    if (tradeType == ((int)ETradeType.Limit).ToString("d"))
                    {
                        SubmitOrderX();
                    }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("提交出错，错误原因：：" + ex.Message);
            }
        }

        /// <summary>
        /// 更新下单确认设置
        /// </summary>
        private void UpdateConfirmSet()
        {
            try
            {
                // The settings file is written only when the checkbox differs from the stored
                // value. The file is per user, named with the current user ID under
                // ReactModule/Config.
                if (chkBoxConfirm.Checked != ReactSetInfo.ShowDialog)
                {
                    ReactSetInfo.ShowDialog = chkBoxConfirm.Checked;
                    IniFile iniFile = new IniFile(EnvironmentUtil.GetFullPath(@"ReactModule/Config/" + CommonMemoryData.GetInstance().CurUserID + "ReactTradeSet.ini"));
                    iniFile.IniWriteValue("Set", "ShowDialog", ReactSetInfo.ShowDialog.ToString());
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("更新下单确认设置出错,错误原因为：" + ex.Message);
            }
        }

        /// <summary>
        /// 市价下单检查数据
        /// </summary>
        /// <returns></returns>
        private bool OrderSCheckData()
        {
            // Permissions are looked up by orderShwoInfo.commodityID, and the direction comes from
            // the label. A commodity missing from the collection skips the permission checks and
            // goes straight to the quantity check.
            bool checkSign = true;
            string commodityID = orderShwoInfo.commodityID;
            Dictionary<string, CommodityCollectionVO> dicCommodity = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
            if (dicCommodity != null && dicCommodity.ContainsKey(commodityID))
            {
                CommodityCollectionVO commodityCollectionVO = dicCommodity[commodityID];
                if (GetBuySell() == EBuySell.买.ToString("d"))
                {
                    if (!commodityCollectionVO.BuyDispelAuth)
                    {
                        SetStatusInfo(ReaderResourceObject.GetResourceString("NOBuyDispelAuth"));
                        SetSubmitControls(false);
                        checkSign = false;
                        return checkSign;
                    }
                }
                else if (GetBuySell() == EBuySell.卖.ToString("d"))
                {
                    if (!commodityCollectionVO.SellDispelAuth)
                    {
                        SetStatusInfo(ReaderResourceObject.GetResourceString("NOSellDispelAuth"));
                        SetSubmitControls(false);
                        checkSign = false;
                        return checkSign;
                    }
                }
            }
            long qty = ConvertType.StrToLong(this.nudUpDownQty.Value.ToString());
            // The quantity must be from 1 to qtyMaxValue. For example, with a maximum of 30, 31 is
            // rejected and the message shows the range 1 to 30.
            if (qty <= 0 || qty > qtyMaxValue)
            {
                SetStatusInfo(ReaderResourceObject.GetResourceString("FillRightCloseCount") + string.Format(ReaderResourceObject.GetResourceString("CanCloseCountRange"), qtyMinValue.ToString("f0"), qtyMaxValue.ToString("f0")));
                this.nudUpDownQty.Focus();
                SetSubmitControls(false);
                checkSign = false;
                return checkSign;
            }
            return checkSign;
        }

        /// <summary>
        /// 市价下单提交
        /// </summary>
        private void SubmitOrderS()
        {
            try
            {
                if (!OrderSCheckData())
                {
                    return;
                }
                OrderSConditionVO orderSConditionVO = GetOrderRequestVOS();
                // With confirmation on, the summary shows name, ID, price, quantity, order type
                // and direction, plus the FSJC quantity when that option is ticked. The order goes
                // ahead only on OK.
                if (chkBoxConfirm.Checked)
                {
                    string fsjc = string.Empty;
                    if (chkBoxFSJC.Checked)
                    {
                        fsjc = string.Format("交易商品：{0}[{1}]\r\n商品价格：{2}   交易数量：{3}\r\n买卖方式：{4}{5}\r\n反手摘牌数量：{6}\r\n确定下单吗？  ", orderSConditionVO.CommodityName, orderSConditionVO.CommodityID, orderSConditionVO.OrderPrice, orderSConditionVO.OrderQuantity, ReaderResourceObject.GetResourceString(string.Format("OrderType{0}", orderSConditionVO.OrderType)), ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", orderSConditionVO.BuySell)), orderSConditionVO.FSJCQuantity);
                    }
                    else
                    {
                        fsjc = string.Format("交易商品：{0}[{1}]\r\n商品价格：{2}   交易数量：{3}\r\n买卖方式：{4}{5}\r\n确定下单吗？  ", orderSConditionVO.CommodityName, orderSConditionVO.CommodityID, orderSConditionVO.OrderPrice, orderSConditionVO.OrderQuantity, ReaderResourceObject.GetResourceString(string.Format("OrderType{0}", orderSConditionVO.OrderType)), ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", orderSConditionVO.BuySell)));
                    }
                    if (MyMessageBox.MyMessageBox.Show(fsjc, "回购单信息", MessageBoxButtons.OKCancel, this.Icon) == DialogResult.OK)
                    {
                        OrderS(orderSConditionVO);
                    }
                    else
                    {
                        // Declining the confirmation re-enables the buttons and quote refresh
                        // without sending anything.
                        SetSubmitControls(false);
                        return;
                    }

                }
                else
                {
                    OrderS(orderSConditionVO);
                }
            }
            catch (Exception ex)
            {
                // The exception message and stack trace are both logged and shown to the user. The
                // submit buttons are not re-enabled on this path.
                string errorInfo = string.Format("错误：{0} 堆栈：{1}", ex.Message, ex.StackTrace);
                ReactMemoryData.GetInstance().ReactLogger.Error(errorInfo);
                SetStatusInfo(errorInfo);
            }
        }

        /// <summary>
        /// 市价下单
        /// </summary>
        /// <param name="orderSConditionVO"></param>
        private void OrderS(OrderSConditionVO orderSConditionVO)
        {
            if (orderSConditionVO == null)
            {
                return;
            }
            // The mask hides both input panels and locks the type, Max and quantity controls
            // before the request leaves the UI thread.
            ActiveSubmitMask(true);
            // Passing the method group to QueueUserWorkItem selects the OrderS(object) overload,
            // so the request runs on a pool thread.
            ThreadPool.QueueUserWorkItem(OrderS, orderSConditionVO);
        }
        /// <summary>
        /// 市价下单
        /// </summary>
        /// <param name="orderSCondition"></param>
        private void OrderS(object orderSCondition)
        {
            try
            {
                OrderSConditionVO orderSConditionVO = (OrderSConditionVO)orderSCondition;
                OrderSService orderSService = new OrderSService();
                // Blocking call on the pool thread. The FSJC follow-up order is sent only if the
                // main order returned a non-negative RetCode.
                OrderSResponseVO resultMessage = orderSService.OrderSBySync(orderSConditionVO);
                OrderSResponseVO resultMessageFSJC = null;
                if (orderSConditionVO.IsFSJC && resultMessage.Result.RetCode >= 0)
                {
                    OrderSConditionVO orderSConditionVOFSJC = this.FillOrderSConditionFSJC(orderSConditionVO);
                    resultMessageFSJC = orderSService.OrderSBySync(orderSConditionVOFSJC);
                }
                ResponseVOSCallback sec = new ResponseVOSCallback(OrderSMessage);
                // HandleCreated waits until the window handle exists, because BeginInvoke needs a
                // handle to post the result to the UI thread.
                this.HandleCreated();
                this.BeginInvoke(sec, new object[] { resultMessage, resultMessageFSJC });

            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("市价下单出错，错误原因：" + ex.Message);
                // On failure the UI is still notified, with two nulls, so OrderSMessage can
                // re-enable the controls and lift the mask.
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new ResponseVOSCallback(OrderSMessage), new object[] { null, null });
                }
            }
        }

        /// <summary>
        /// Signature used to hand both replies, main and FSJC, to the UI thread through
        /// BeginInvoke.
        /// </summary>
        private delegate void ResponseVOSCallback(OrderSResponseVO resultMessage, OrderSResponseVO resultMessageFSJC);
        /// <summary>
        /// 市价下单处理
        /// </summary>
        /// <param name="response"></param>
        /// <param name="responseFSJC"></param>
        private void OrderSMessage(OrderSResponseVO response, OrderSResponseVO responseFSJC)
        {
            try
            {
                // Moves focus to the trade type combo before any message box appears.
                cboTradeType.Focus();
                // A non-negative main RetCode means success. With an FSJC reply, the message
                // depends on its result, but the dialog closes with a success outcome either way,
                // because the main order went through.
                if (response != null && response.Result.RetCode >= 0)
                {
                    if (responseFSJC != null)
                    {
                        if (responseFSJC != null && responseFSJC.Result.RetCode >= 0)
                        {
                            MyMessageBox.MyMessageBox myMessageBox = new MyMessageBox.MyMessageBox("市价摘牌成功！", ReaderResourceObject.GetResourceString("Reminder"), this.Icon);
                            myMessageBox.Owner = this;
                            myMessageBox.ShowDialog();

                            myMessageBox.Dispose();
                            isCloseButtonOKOrCancel = true;
                            this.Close();
                        }
                        else
                        {
                            MyMessageBox.MyMessageBox myMessageBox = new MyMessageBox.MyMessageBox(string.Format("{0} \r\n失败原因:{1}", "回购成功，摘牌失败!", responseFSJC.Result.RetMessage), ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                            myMessageBox.Owner = this;
                            myMessageBox.ShowDialog();
                            myMessageBox.Dispose();
                            isCloseButtonOKOrCancel = true;
                            this.Close();
                        }
                    }
                    else
                    {
                        MyMessageBox.MyMessageBox myMessageBox = new MyMessageBox.MyMessageBox("操作成功！", ReaderResourceObject.GetResourceString("Reminder"), this.Icon);
                        myMessageBox.Owner = this;
                        myMessageBox.ShowDialog();
                        myMessageBox.Dispose();
                        isCloseButtonOKOrCancel = true;
                        this.Close();
                    }
                }
                else if (response != null)
                {
                    if (ReactSetInfo.FailShowDialog)
                    {
                        MyMessageBox.MyMessageBox myMessageBox = new MyMessageBox.MyMessageBox(response.Result.RetMessage, ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                        myMessageBox.ShowDialog();
                        myMessageBox.Dispose();
                    }
                    else
                    {
                        ShowLableInfo(response.Result.RetMessage);
                    }
                }
                // Re-enables the buttons and refresh and lifts the mask. After a success Close
                // this still runs on the closing form.
                SetSubmitControls(false);
                ActiveSubmitMask(false);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("市价下单处理出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 获取反手摘牌的下单参数
        /// </summary>
        /// <param name="orderSConditionVO"></param>
        /// <returns></returns>
        private OrderSConditionVO FillOrderSConditionFSJC(OrderSConditionVO orderSConditionVO)
        {
            // Builds the follow-up order. It copies direction, commodity, price, target and spread
            // from the main request, uses the FSJC quantity as its own quantity and forces Market
            // type. The remaining fields are not copied.
            OrderSConditionVO orderSConditionVOFSJC = new OrderSConditionVO();
            orderSConditionVOFSJC.BuySell = orderSConditionVO.BuySell;
            orderSConditionVOFSJC.CommodityID = orderSConditionVO.CommodityID;
            orderSConditionVOFSJC.OrderPrice = orderSConditionVO.OrderPrice;
            orderSConditionVOFSJC.OrderQuantity = orderSConditionVO.FSJCQuantity;
            orderSConditionVOFSJC.OrderType = (short)ETradeType.Market;
            orderSConditionVOFSJC.TradeTargerID = orderSConditionVO.TradeTargerID;
            orderSConditionVOFSJC.DotDiff = orderSConditionVO.DotDiff;
            return orderSConditionVOFSJC;
        }
        /// <summary>
        /// 获取市价下单参数
        /// </summary>
        /// <returns></returns>
        private OrderSConditionVO GetOrderRequestVOS()
        {
            // Assembles the market request from the controls. Direction comes from the label,
            // price from the quote label's latest text, and quantity from the spinner.
            OrderSConditionVO orderSConditionVO = new OrderSConditionVO();

            string commodityID = currentCommodityID;

            orderSConditionVO.BuySell = ConvertType.StrToShort(this.GetBuySell());
            orderSConditionVO.CommodityID = currentCommodityID;
            orderSConditionVO.CommodityName = this.orderShwoInfo.commodityName;
            // The spread is sent only when its checkbox is ticked; otherwise 0 is sent.
            if (chkBoxDianCha.Checked)
            {
                orderSConditionVO.DotDiff = ConvertType.StrToShort(nudUpDownDianCha.Text.ToString());
            }
            else
            {
                orderSConditionVO.DotDiff = (short)0;
            }

            orderSConditionVO.OrderPrice = ConvertType.StrToDouble(lbPriceValue.Text);
            orderSConditionVO.OrderQuantity = ConvertType.StrToLong(nudUpDownQty.Value.ToString());
            orderSConditionVO.OrderType = 2;
            orderSConditionVO.TradeTargerID = cboTrader.Text;
            orderSConditionVO.IsFSJC = chkBoxFSJC.Checked;
            orderSConditionVO.IsPartTrade = chkIsPartTrade.Checked ? (short)1 : (short)0;
            orderSConditionVO.FSJCQuantity = ConvertType.StrToLong(nudUpDownFSJC.Value.ToString());
            // CloseMode 2 with the holding's HoldingID for an appointed holding, and CloseMode 1
            // otherwise. The indexer here assumes the commodity is in closeCommodityInfoList.
            if (this.IsCloseAppointHolding)
            {
                orderSConditionVO.CloseMode = 2;
                orderSConditionVO.HoldingID = closeCommodityInfoList[commodityID].HoldingID;
            }
            else
            {
                orderSConditionVO.CloseMode = 1;
            }
            return orderSConditionVO;
        }

        /// <summary>
        /// 指价下单检查数据
        /// </summary>
        /// <returns></returns>
        private bool OrderXCheckData()
        {
            // The limit-mode rules run in order and stop at the first failure: ticked values must
            // be non-zero, permissions must allow them, the quantity must be in range, at least
            // one of ZS/ZY must be ticked, and each value must lie on the correct side of its
            // reference.
            bool checkSign = true;
            if (checkBoxZS.Checked == true)
            {
                if (string.IsNullOrEmpty(this.nudUpDownZS.Text) || ConvertType.StrToDouble(this.nudUpDownZS.Text) == 0)
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("FillRightZSPrice"));
                    SetSubmitControls(false);
                    checkSign = false;
                    return checkSign;
                }
            }

            if (checkBoxZY.Checked == true)
            {
                if (string.IsNullOrEmpty(this.nudUpDownZY.Text) || ConvertType.StrToDouble(this.nudUpDownZY.Text) == 0)
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("FillRightZYPrice"));
                    SetSubmitControls(false);
                    checkSign = false;
                    return checkSign;
                }
            }
            string commodityID = orderShwoInfo.commodityID;
            Dictionary<string, CommodityCollectionVO> dicCommodity = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
            // If the commodity is unknown the request is refused, with the controls restored and
            // no message shown.
            if (dicCommodity == null || !dicCommodity.ContainsKey(commodityID))
            {
                SetSubmitControls(false);
                checkSign = false;
                return checkSign;
            }
            CommodityCollectionVO commodityCollectionVO = dicCommodity[commodityID];
            if (GetBuySell() == EBuySell.买.ToString("d"))
            {
                if (!commodityCollectionVO.BuyStopLossAuth && checkBoxZS.Checked == true)
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("NOBuyStopLossAuth"));
                    SetSubmitControls(false);
                    checkSign = false;
                    return checkSign;
                }
                if (!commodityCollectionVO.BuyStopProfitAuth && checkBoxZY.Checked == true)
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("NOBuyStopProfitAuth"));
                    SetSubmitControls(false);
                    checkSign = false;
                    return checkSign;
                }
            }
            else if (GetBuySell() == EBuySell.卖.ToString("d"))
            {
                if (!commodityCollectionVO.SellStopLossAuth && checkBoxZS.Checked == true)
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("NOSellStopLossAuth"));
                    SetSubmitControls(false);
                    checkSign = false;
                    return checkSign;
                }
                if (!commodityCollectionVO.SellStopProfitAuth && checkBoxZY.Checked == true)
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("NOSellStopProfitAuth"));
                    SetSubmitControls(false);
                    checkSign = false;
                    return checkSign;
                }
            }
            // Same range rule as the market path, 1 to qtyMaxValue, even though the limit request
            // carries no quantity.
            long qty = ConvertType.StrToLong(this.nudUpDownQty.Value.ToString());
            if (qty <= 0 || qty > qtyMaxValue)
            {
                SetStatusInfo(ReaderResourceObject.GetResourceString("FillRightCloseCount") + string.Format(ReaderResourceObject.GetResourceString("CanCloseCountRange"), qtyMinValue.ToString("f0"), qtyMaxValue.ToString("f0")));
                this.nudUpDownQty.Focus();
                SetSubmitControls(false);
                checkSign = false;
                return checkSign;
            }


            if (checkBoxZS.Checked == false && checkBoxZY.Checked == false)
            {
                SetStatusInfo("请设置止损止盈条件！");
                SetSubmitControls(false);
                checkSign = false;
                return checkSign;
            }

            if (checkBoxZS.Checked == true && ConvertType.StrToDouble(this.nudUpDownZS.Text) == 0)
            {
                SetStatusInfo("请设置止损条件！");
                SetSubmitControls(false);
                this.nudUpDownZS.Select(0, 100);
                this.nudUpDownZS.Focus();
                checkSign = false;
                return checkSign;
            }
            if (checkBoxZY.Checked == true && ConvertType.StrToDouble(this.nudUpDownZY.Text) == 0)
            {
                SetStatusInfo("请设置止盈条件！");
                SetSubmitControls(false);
                this.nudUpDownZY.Select(0, 100);
                this.nudUpDownZY.Focus();
                checkSign = false;
                return checkSign;
            }

            // Each value is compared with its reference price from txtBoxZS. For example, with
            // sign ">" and reference 100.05, a ZS of 100.00 is rejected. With "<", the value must
            // be below the reference. A sign label with other text skips this comparison.
            double originalZSValue = 0;
            if (checkBoxZS.Checked == true && this.txtBoxZS.Text.Trim().Length > 0)
            {
                originalZSValue = ConvertType.StrToDouble(this.txtBoxZS.Text);
            }
            if (checkBoxZS.Checked == true)
            {
                if ((this.labelZS.Text == ">" && ConvertType.StrToDouble(this.nudUpDownZS.Text) <= originalZSValue) || (this.labelZS.Text == "<" && ConvertType.StrToDouble(this.nudUpDownZS.Text) >= originalZSValue))
                {
                    SetStatusInfo("止损价格不符合条件！");
                    SetSubmitControls(false);
                    this.nudUpDownZS.Select(0, 100);
                    this.nudUpDownZS.Focus();
                    checkSign = false;
                    return checkSign;
                }
            }

            double originalZYValue = 0;
            if (checkBoxZY.Checked == true && this.txtBoxZY.Text.Trim().Length > 0)
            {
                originalZYValue = ConvertType.StrToDouble(this.txtBoxZY.Text);
            }
            if (checkBoxZY.Checked == true)
            {
                if ((this.labelZY.Text == ">" && ConvertType.StrToDouble(this.nudUpDownZY.Text) <= originalZYValue) || (this.labelZY.Text == "<" && ConvertType.StrToDouble(this.nudUpDownZY.Text) >= originalZYValue))
                {
                    SetStatusInfo("止盈价格不符合条件！");
                    SetSubmitControls(false);
                    this.nudUpDownZY.Select(0, 100);
                    this.nudUpDownZY.Focus();
                    checkSign = false;
                    return checkSign;
                }
            }
            return checkSign;
        }

        /// <summary>
        /// 指价下单
        /// </summary>
        private void SubmitOrderX()
        {
            try
            {
                // The confirmation lists commodity, holding ID, quantity, direction and only the
                // ticked ZS/ZY prices. As in market mode, declining re-enables the controls.
                if (!OrderXCheckData())
                {
                    return;
                }
                SetLossProfitConditionVO setLossProfitConditionVO = GetOrderRequestVOX();
                if (chkBoxConfirm.Checked)
                {
                    string ZSInfo = string.Empty;
                    if (checkBoxZS.Checked)
                    {
                        ZSInfo = string.Format("\r\n止损价：{0}", ConvertType.StrToDouble(nudUpDownZS.Text));
                    }
                    string ZYInfo = string.Empty;
                    if (checkBoxZY.Checked)
                    {
                        ZYInfo = string.Format("\r\n止盈价：{0}", ConvertType.StrToDouble(nudUpDownZY.Text));
                    }
                    if (MyMessageBox.MyMessageBox.Show(string.Format("交易商品：{0}[{1}]\r\n单号：{2}\r\n 交易数量：{3}\r\n买卖方式：{4}{5}{6}\r\n确定下单吗？  ", setLossProfitConditionVO.CommodityName, setLossProfitConditionVO.CommodityID, setLossProfitConditionVO.HoldingID, ConvertType.StrToLong(nudUpDownQty.Value.ToString()), ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", setLossProfitConditionVO.BuySellType)), ZSInfo, ZYInfo), "回购单信息", MessageBoxButtons.OKCancel, this.Icon) == DialogResult.OK)
                    {
                        OrderX(setLossProfitConditionVO);
                    }
                    else
                    {
                        SetSubmitControls(false);
                        return;
                    }

                }
                else
                {
                    // Without confirmation the request goes out immediately.
                    OrderX(setLossProfitConditionVO);
                }
            }
            catch (Exception ex)
            {
                string errorInfo = string.Format("错误：{0} 堆栈：{1}", ex.Message, ex.StackTrace);
                ReactMemoryData.GetInstance().ReactLogger.Error(errorInfo);
                SetStatusInfo(errorInfo);
            }
        }

        /// <summary>
        /// 指价下单
        /// </summary>
        /// <param name="setLossProfitCondition"></param>
        private void OrderX(SetLossProfitConditionVO setLossProfitCondition)
        {
            // Puts up the mask and hands the request to the async service. The reply comes back
            // through OrderXCallback; a synchronous exception from the call is only logged.
            if (setLossProfitCondition == null)
            {
                return;
            }
            ActiveSubmitMask(true);
            SetLossProfitService setLossProfitService = new SetLossProfitService();
            WaitCallback orderCallback = new WaitCallback(OrderXCallback);
            try
            {
                setLossProfitService.SetLossProfitByAsync(setLossProfitCondition, orderCallback);
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("指价下单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 指价下单回调函数
        /// </summary>
        /// <param name="o"></param>
        private void OrderXCallback(object o)
        {
            // Marshals the service reply onto the main form's synchronization context with a
            // blocking Send before OrderXMessage touches any controls.
            SendOrPostCallback sendOrPostCallback = new SendOrPostCallback(OrderXMessage);
            mainForm.synchronizationContest.Send(sendOrPostCallback, o);
        }

        /// <summary>
        /// 指价下单处理
        /// </summary>
        /// <param name="o"></param>
        private void OrderXMessage(object o)
        {
            try
            {
                // The cast yields null for a null reply, which skips both message branches and
                // just restores the controls.
                SetLossProfitResponseVO response = (SetLossProfitResponseVO)o;
                cboTradeType.Focus();
                // On success a message box is shown and the dialog closes with a success outcome.
                // On failure the server message goes to a dialog or the status bar, depending on
                // FailShowDialog.
                if (response != null && response.Result.RetCode >= 0)
                {
                    MyMessageBox.MyMessageBox.Show("指价回购下单成功", ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, this.Icon);

                    isCloseButtonOKOrCancel = true;
                    this.Close();
                }
                else if (response != null)
                {
                    if (ReactSetInfo.FailShowDialog)
                    {
                        MyMessageBox.MyMessageBox myMessageBox = new MyMessageBox.MyMessageBox(response.Result.RetMessage, ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                        myMessageBox.ShowDialog();
                        myMessageBox.Dispose();
                    }
                    else
                    {
                        ShowLableInfo(response.Result.RetMessage);
                    }
                }
                SetSubmitControls(false);
                ActiveSubmitMask(false);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("指价下单完成后需要处理出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 打开防误操作并隐藏其他关键元素
        /// </summary>
        /// <param name="isActive"></param>
        private void ActiveSubmitMask(bool isActive)
        {
            // With isActive true, the waiting panel replaces both input panels. With false, the
            // panel for the combo's current selection comes back.
            this.gbMask.Visible = isActive;
            if (isActive)
            {
                this.pnlS.Visible = !isActive;
                this.pnlX.Visible = !isActive;
                this.cboTradeType.Enabled = false;
                this.btnMax.Enabled = false;
                this.nudUpDownQty.Enabled = false;
            }
            else
            {
                this.cboTradeType.Enabled = true;
                this.btnMax.Enabled = true;
                this.nudUpDownQty.Enabled = true;

                // Reads the selected key straight from the combo, which BindTradeType always sets
                // to index 0, so there is an item to cast.
                string tradeType = ((CBListItemVO)this.cboTradeType.SelectedItem).Key;

                if (tradeType == ETradeType.Market.ToString("d"))
                {
                    this.pnlS.Visible = true;//市价单
                    this.pnlS.Enabled = true;
                    this.pnlX.Visible = false;//指价单
                    this.pnlX.Enabled = false;
                }
                else
                    if (tradeType == ((int)ETradeType.Limit).ToString("d"))
                    {
                        this.pnlS.Visible = false;
                        this.pnlS.Enabled = false;
                        this.pnlX.Visible = true;
                        this.pnlX.Enabled = true;
                    }
            }
        }

        /// <summary>
        /// 获取指价下单参数
        /// </summary>
        /// <returns></returns>
        private SetLossProfitConditionVO GetOrderRequestVOX()
        {
            // The limit request carries only direction, commodity, holding and the ticked prices.
            // An unticked price is sent as 0, and HoldingID is read without a key check.
            SetLossProfitConditionVO setLossProfitConditionVO = new SetLossProfitConditionVO();
            string commodityID = currentCommodityID;

            setLossProfitConditionVO.BuySellType = ConvertType.StrToShort(this.GetBuySell());
            setLossProfitConditionVO.CommodityID = commodityID;
            setLossProfitConditionVO.CommodityName = this.orderShwoInfo.commodityName;
            setLossProfitConditionVO.HoldingID = closeCommodityInfoList[commodityID].HoldingID;
            setLossProfitConditionVO.StopLossPrice = checkBoxZS.Checked ? ConvertType.StrToDouble(nudUpDownZS.Text) : 0;
            setLossProfitConditionVO.StopProfitPrice = checkBoxZY.Checked ? ConvertType.StrToDouble(nudUpDownZY.Text) : 0;
            return setLossProfitConditionVO;
        }

        /// <summary>
        /// 设置提交控件的相关属性（是否可操作）
        /// </summary>
        /// <param name="isSubmit"></param>
        private void SetSubmitControls(bool isSubmit)
        {
            // One switch for the busy state: while submitting, both buttons are off and
            // refreshGNFlag is false, so BindTextBoxHQ skips the quote update.
            this.btnSubmit.Enabled = !isSubmit;
            this.btnCancel.Enabled = !isSubmit;
            this.refreshGNFlag = !isSubmit;
        }

        /// <summary>
        /// 检查数据
        /// </summary>
        /// <param name="tradeType"></param>
        /// <returns></returns>
        private bool DataCheckOn(string tradeType)
        {
            // Checked only in Market mode. A ticked spread must be non-zero and within the
            // commodity's limits, for example 1 to 10 rejects 12. A ticked FSJC quantity must be
            // non-zero and within its min/max hold range.
            bool checkSign = true;
            string promptInfo = "";
            if (tradeType == ETradeType.Market.ToString("d"))
            {
                if (chkBoxDianCha.Checked)
                {
                    if (ConvertType.StrToInt(nudUpDownDianCha.Text) == 0 || string.IsNullOrEmpty(nudUpDownDianCha.Text))
                    {
                        promptInfo = "请输入正确的'允许成交价和报价的最大点差'！";
                        checkSign = false;
                        nudUpDownDianCha.Focus();
                        SetStatusInfo(promptInfo);
                        return checkSign;
                    }
                    if (ConvertType.StrToInt(nudUpDownDianCha.Text) > dianChaMaxValue || ConvertType.StrToInt(nudUpDownDianCha.Text) < dianChaMinValue)
                    {
                        promptInfo = "请填写正确点差。" + string.Format("可设置点差范围最小{0}、最大{1}！", dianChaMinValue.ToString("f0"), dianChaMaxValue.ToString("f0"));
                        checkSign = false;
                        nudUpDownDianCha.Focus();
                        SetStatusInfo(promptInfo);
                        return checkSign;
                    }
                }
                if (chkBoxFSJC.Checked)
                {
                    if (ConvertType.StrToInt(nudUpDownFSJC.Text) == 0 || string.IsNullOrEmpty(nudUpDownFSJC.Text))
                    {
                        promptInfo = "请输入正确的反手摘牌数量！";
                        checkSign = false;
                        nudUpDownFSJC.Focus();
                        SetStatusInfo(promptInfo);
                        return checkSign;
                    }
                    if (ConvertType.StrToInt(nudUpDownFSJC.Text) > fSJCMaxValue || ConvertType.StrToInt(nudUpDownFSJC.Text) < fSJCMinValue)
                    {
                        promptInfo = "请填写正确反手摘牌数量。" + string.Format("可设置反手摘牌范围最小{0}、最大{1}！", fSJCMinValue.ToString("f0"), fSJCMaxValue.ToString("f0"));
                        checkSign = false;
                        nudUpDownFSJC.Focus();
                        SetStatusInfo(promptInfo);
                        return checkSign;
                    }
                }
            }

            return checkSign;
        }
        private void HandleCreated()
        {
            try
            {
                // Polls every 100 ms on the calling pool thread until the form's handle exists;
                // any exception just ends the wait.
                while (!this.IsHandleCreated)
                {
                    Thread.Sleep(100);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 定时器触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick, every 200 ms from the designer setting, reloads the layout file and
            // reapplies positions.
            button2_Click(null, null);
        }

        /// <summary>
        /// 开始定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Toggles the periodic relayout on and off.
            timer1.Enabled = !timer1.Enabled;
        }

        /// <summary>
        /// 调整窗体的大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Rereads the control rectangles from the XML file into the main form's shared map,
            // then reapplies them through SetLocation.
            this.mainForm.ControlsRectangle = ControlsConfig.GetControlInfo(@"ReactModule/Config/ReactTrade.xml");
            SetLocation();
        }
        private void cboValidTime_TextChanged(object sender, EventArgs e)
        {
            // Trailing characters are removed until the text is a positive integer with no leading
            // zero. For example, "12a" becomes "12", and "05" shrinks to "0" and then to empty.
            // Each assignment re-enters this handler.
            TextBox txtBoxs = sender as TextBox;
            Regex reg1 = new Regex("^([1-9]|[1-9]\\d*)$");
            while (!string.IsNullOrEmpty(txtBoxs.Text.ToString()) && !reg1.IsMatch(txtBoxs.Text.ToString()))
            {
                txtBoxs.Text = txtBoxs.Text.Substring(0, txtBoxs.Text.Length - 1);
                txtBoxs.SelectionStart = txtBoxs.Text.Length;
            }
            Dictionary<string, CommodityCollectionVO> dicCommodity = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();
            if ((dicCommodity == null) || (dicCommodity.Count == 0))
            {
                return;
            }
            long maxValidDays = dicCommodity[currentCommodityID].MaxValidDays;
            // A day count above the commodity's MaxValidDays is cleared completely rather than
            // capped.
            while (ConvertType.StrToLong(txtBoxs.Text.Trim()) > maxValidDays)
            {
                txtBoxs.Text = "";
            }


        }

        private void nudUpDownQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing '.' keeps the quantity entry whole-number only.
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }

        }

        private void nudUpDownFSJC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                // The FSJC quantity must be whole, so a '.' is rejected with a status message as
                // well as suppressed.
                SetStatusInfo("不能输入小数");
                e.Handled = true;
            }

        }
    }
}
