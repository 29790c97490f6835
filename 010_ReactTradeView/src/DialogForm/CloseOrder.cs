/*
 * Dialog for closing holdings, with two paths chosen by the trade-type combo: Market sends an
 * OrderS request (pnlS options), and Limit sends a SetLossProfit request for the holding (pnlX
 * options). On Load it fills the lists, ranges and prices from the shared commodity, quote and
 * member collections. It then applies the caller's trade type, direction and holding flags, and
 * only after that clears isFormFirstLoad so control events start rebinding. MainForm's quote event
 * calls BindTextBoxHQ, gated by refreshGNFlag, to redraw prices and the ZS/ZY reference prices.
 * Submit validates, may ask for confirmation, runs the request off the UI thread, then marshals
 * the result back and closes with IsCloseButtonOKOrCancel set on success.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ZenvovelDIYForm;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyComboBox;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using OwnDrawControl.Zenvovel.Control.MyNumericUpDown;
using OwnDrawControl.Zenvovel.Control.MyTextBox;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService;
using ReactService.Enum;
using ReactService.Handle;
using ReactService.Service;
using ReactService.VO;
using ReactTradeView.Library;
using ReactTradeView.VO;
using SYSCommon;
using SYSCommon.Library;
using UtilCommon;
using UtilFile.INI;
using SYSCommon.VO.CommonVO;

namespace ReactTradeView.DialogForm
{
    /// <summary>
    /// 平仓单
    /// </summary>
    public class CloseOrder : ZenvovelDIYForm.MyForm
    {
        #region 参数字段
        /// <summary>
        /// Commodity key that every bind method shares. The caller may preset it. BindCommodity
        /// then replaces it with the key of whichever item ends up selected, and all later lookups
        /// into the commodity, quote and close-info dictionaries use it.
        /// </summary>
        private string currentCommodityID = string.Empty;
        /// <summary>
        /// Direction held as the EBuySell numeric string from ToString("d"), and compared in that
        /// same form throughout. It starts as Buy, SetSpecificOrder may flip it, and the radio
        /// handlers re-read it from the buttons.
        /// </summary>
        private string currentBuySell = EBuySell.Buy.ToString("d");
        /// <summary>
        /// Close information from the caller, keyed by commodity ID: maximum buy and sell close
        /// quantities, origin direction, holding ID and preset ZS/ZY values. BindQty treats a
        /// missing key as a zero range, but GetOrderRequestVOX and GetOrderRequestVOS index it
        /// directly.
        /// </summary>
        private Dictionary<string, CloseCommodityInfoVO> closeCommodityInfoList = new Dictionary<string, CloseCommodityInfoVO>();
        /// <summary>
        /// Seat identifier from the caller. When it is non-blank, BindEspecialMember resolves it
        /// into cboTrader's text, and that text becomes the market request's TradeTargerID.
        /// </summary>
        private string otherID = string.Empty;
        /// <summary>
        /// Read during Load. When true, BindTradeType offers more than Market, commodity and
        /// direction are locked, the detail row shows, and the market request carries CloseMode 2
        /// with the holding ID.
        /// </summary>
        private bool isCloseAppointHolding = false;
        /// <summary>
        /// Locks commodity and direction and shows the detail row like isCloseAppointHolding, but
        /// the market request keeps CloseMode 1 and carries no holding ID.
        /// </summary>
        private bool isCloseFromTotalHolding = false;
        /// <summary>
        /// Result flag the caller reads after the dialog closes. Only the success branches of
        /// OrderSMessage and OrderXMessage set it true; Cancel and Escape set it false.
        /// </summary>
        private bool isCloseButtonOKOrCancel = false;
        /// <summary>
        /// Initial trade type. SetComboBoxTradeType turns it into a list position by subtracting
        /// one from its enum value.
        /// </summary>
        private ETradeType closeTradeType = ETradeType.Market;
        /// <summary>
        /// Close-quantity bounds for the current commodity and direction, rebuilt by every BindQty
        /// call; -1 only until the first bind. Both submit checks reject a quantity above
        /// qtyMaxValue.
        /// </summary>
        private long qtyMaxValue = -1;
        private decimal qtyMinValue = -1;
        /// <summary>
        /// Allowed range for nudUpDownDianCha. BindCustomerDianCha loads it from the commodity's
        /// user min and max values, and DataCheckOn enforces it when chkBoxDianCha is ticked.
        /// </summary>
        private decimal dianChaMaxValue = -1;
        private decimal dianChaMinValue = -1;
        /// <summary>
        /// Allowed range for nudUpDownFSJC, taken from SingleMinHoldQty and SingleMaxHoldQty.
        /// DataCheckOn enforces it when chkBoxFSJC is ticked.
        /// </summary>
        private decimal fSJCMaxValue = -1;
        private decimal fSJCMinValue = -1;
        /// <summary>
        /// Gate for BindTextBoxHQ. It is cleared while a refresh runs and by
        /// SetSubmitControls(true) during a submit, so the price text that the request reads is not
        /// rewritten in those windows.
        /// </summary>
        private bool refreshGNFlag = true;
        /// <summary>
        /// True until Load has bound and set every control. The trade-type, commodity and radio
        /// handlers return at once while it is true, so the programmatic selections made during
        /// Load do not trigger rebinding.
        /// </summary>
        private bool isFormFirstLoad = true;
        /// <summary>
        /// Optional preset quantity; zero means none. When it is non-zero, BindQty puts it into
        /// nudUpDownQty instead of the range maximum.
        /// </summary>
        private int maxCloseQty = 0;
        /// <summary>
        /// Owner form. It supplies the quote refresh event, the SynchronizationContext used to
        /// marshal text updates and results to the UI thread, and the stored control rectangles
        /// used by SetLocation.
        /// </summary>
        private MainForm mainForm;
        #endregion
        #region Resharper + UI
        #region Resharper
        private Panel panClose;
        private System.ComponentModel.IContainer components;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ZenvovelButton btnCancel;
        private ZenvovelButton btnSubmit;
        private CheckBox chkBoxConfirm;
        /// <summary>
        /// Market options: DianCha, FSJC, trader and the large price box. It is visible only while
        /// the selected trade type is Market.
        /// </summary>
        private Panel pnlS;
        private MyTextBox cboTrader;
        private Label labelTrader;
        private NumericUpDownEx nudUpDownFSJC;
        private CheckBox chkBoxFSJC;
        private NumericUpDownEx nudUpDownDianCha;
        /// <summary>
        /// Read-only price box. GetOrderRequestVOS parses its formatted text, not the live quote
        /// object, into OrderPrice.
        /// </summary>
        private TextBox txtBoxSHQ;
        private CheckBox chkBoxDianCha;
        /// <summary>
        /// Overlay at the same position as pnlS and pnlX. ActiveSubmitMask shows it in place of
        /// both while a request is pending.
        /// </summary>
        private Panel gbMask;
        private Label labMask;
        /// <summary>
        /// Limit options: ZS/ZY spinners with their reference price boxes. It is visible only while
        /// the selected trade type is Limit.
        /// </summary>
        private Panel pnlX;
        private MyTextBox cboValidTime;
        private MyTextBox txtBoxXHQ;
        private Label labPeriod;
        private CheckBox checkBoxZY;
        private CheckBox checkBoxZS;
        private MyTextBox txtBoxZY;
        /// <summary>
        /// Reference prices computed in BindTextBoxHQ. The ZS/ZY ValueChanged handlers copy them
        /// in, and OrderXCheckData compares the entered values against them.
        /// </summary>
        private MyTextBox txtBoxZS;
        private Label labelZY;
        private Label labelZS;
        private NumericUpDownEx nudUpDownZY;
        private NumericUpDownEx nudUpDownZS;
        private Panel pnlTrade;
        private Label labelQtyScope;
        private ZenvovelButton btnMax;
        private ComboBoxEx cboCommodity;
        private Label labCommodity;
        private NumericUpDownEx nudUpDownQty;
        private RadioButton rdoButtonSell;
        private RadioButton rdoButtonBuy;
        private Label labBuySell;
        private MyTextBox txtDetails;
        private Label labQty;
        private Label labDetail;
        private ComboBoxEx cboTradeType;
        private Label labelTradeType;
        private Label labXBottom;
        private Label labTraderBottom;
        private Label labSBottom;
        private Button button2;
        private Button button1;
        /// <summary>
        /// 200 ms timer, off by default. button1 toggles it, and each tick calls button2_Click to
        /// reload the layout file.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CloseOrder(MainForm mainForm)
        {
            InitializeComponent();
            this.mainForm = mainForm;
            // Removes the quote handler however the form closes. A new delegate for the same
            // instance method matches the one subscribed in BindControlData, so the removal works,
            // and removing it again after Cancel or Escape does nothing.
            this.FormClosed += delegate { this.mainForm.HQRefreshEvent -= new MainForm.HQRefreshCallBack(BindTextBoxHQ); };
        }
        #endregion
        #region Resharper
        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer component container, which owns timer1, before the base class
        /// disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. pnlTrade sits on top, and pnlS, gbMask and pnlX are stacked at the same
        /// point so whichever is visible fills the middle area. Confirm, submit and cancel sit
        /// below. It wires every event handler this class uses, leaves timer1 disabled and the two
        /// test buttons hidden, and sets KeyPreview so CloseOrder_KeyDown sees Escape before child
        /// controls do.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panClose = new System.Windows.Forms.Panel();
            this.pnlTrade = new System.Windows.Forms.Panel();
            this.labTraderBottom = new System.Windows.Forms.Label();
            this.labelQtyScope = new System.Windows.Forms.Label();
            this.btnMax = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.cboCommodity = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labCommodity = new System.Windows.Forms.Label();
            this.nudUpDownQty = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.rdoButtonSell = new System.Windows.Forms.RadioButton();
            this.rdoButtonBuy = new System.Windows.Forms.RadioButton();
            this.labBuySell = new System.Windows.Forms.Label();
            this.txtDetails = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.labQty = new System.Windows.Forms.Label();
            this.labDetail = new System.Windows.Forms.Label();
            this.cboTradeType = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labelTradeType = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnCancel = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnSubmit = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.chkBoxConfirm = new System.Windows.Forms.CheckBox();
            this.pnlS = new System.Windows.Forms.Panel();
            this.cboTrader = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.labelTrader = new System.Windows.Forms.Label();
            this.labSBottom = new System.Windows.Forms.Label();
            this.nudUpDownFSJC = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.chkBoxFSJC = new System.Windows.Forms.CheckBox();
            this.nudUpDownDianCha = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.txtBoxSHQ = new System.Windows.Forms.TextBox();
            this.chkBoxDianCha = new System.Windows.Forms.CheckBox();
            this.gbMask = new System.Windows.Forms.Panel();
            this.labMask = new System.Windows.Forms.Label();
            this.pnlX = new System.Windows.Forms.Panel();
            this.cboValidTime = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.txtBoxXHQ = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.labXBottom = new System.Windows.Forms.Label();
            this.labPeriod = new System.Windows.Forms.Label();
            this.checkBoxZY = new System.Windows.Forms.CheckBox();
            this.checkBoxZS = new System.Windows.Forms.CheckBox();
            this.txtBoxZY = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.txtBoxZS = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.labelZY = new System.Windows.Forms.Label();
            this.labelZS = new System.Windows.Forms.Label();
            this.nudUpDownZY = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.nudUpDownZS = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panClose.SuspendLayout();
            this.pnlTrade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownQty)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.pnlS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownFSJC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownDianCha)).BeginInit();
            this.gbMask.SuspendLayout();
            this.pnlX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownZY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownZS)).BeginInit();
            this.SuspendLayout();
            // 
            // panClose
            // 
            this.panClose.Controls.Add(this.pnlTrade);
            this.panClose.Controls.Add(this.button2);
            this.panClose.Controls.Add(this.button1);
            this.panClose.Controls.Add(this.statusStrip1);
            this.panClose.Controls.Add(this.btnCancel);
            this.panClose.Controls.Add(this.btnSubmit);
            this.panClose.Controls.Add(this.chkBoxConfirm);
            this.panClose.Controls.Add(this.pnlS);
            this.panClose.Controls.Add(this.gbMask);
            this.panClose.Controls.Add(this.pnlX);
            this.panClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panClose.Location = new System.Drawing.Point(1, 25);
            this.panClose.Name = "panClose";
            this.panClose.Size = new System.Drawing.Size(382, 472);
            this.panClose.TabIndex = 9;
            // 
            // pnlTrade
            // 
            this.pnlTrade.BackColor = System.Drawing.SystemColors.Control;
            this.pnlTrade.Controls.Add(this.labTraderBottom);
            this.pnlTrade.Controls.Add(this.labelQtyScope);
            this.pnlTrade.Controls.Add(this.btnMax);
            this.pnlTrade.Controls.Add(this.cboCommodity);
            this.pnlTrade.Controls.Add(this.labCommodity);
            this.pnlTrade.Controls.Add(this.nudUpDownQty);
            this.pnlTrade.Controls.Add(this.rdoButtonSell);
            this.pnlTrade.Controls.Add(this.rdoButtonBuy);
            this.pnlTrade.Controls.Add(this.labBuySell);
            this.pnlTrade.Controls.Add(this.txtDetails);
            this.pnlTrade.Controls.Add(this.labQty);
            this.pnlTrade.Controls.Add(this.labDetail);
            this.pnlTrade.Controls.Add(this.cboTradeType);
            this.pnlTrade.Controls.Add(this.labelTradeType);
            this.pnlTrade.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlTrade.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlTrade.Location = new System.Drawing.Point(21, 15);
            this.pnlTrade.Margin = new System.Windows.Forms.Padding(2);
            this.pnlTrade.Name = "pnlTrade";
            this.pnlTrade.Padding = new System.Windows.Forms.Padding(2);
            this.pnlTrade.Size = new System.Drawing.Size(342, 161);
            this.pnlTrade.TabIndex = 204;
            // 
            // labTraderBottom
            // 
            this.labTraderBottom.Location = new System.Drawing.Point(2, 157);
            this.labTraderBottom.Name = "labTraderBottom";
            this.labTraderBottom.Size = new System.Drawing.Size(338, 2);
            this.labTraderBottom.TabIndex = 10;
            // 
            // labelQtyScope
            // 
            this.labelQtyScope.AutoSize = true;
            this.labelQtyScope.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelQtyScope.Location = new System.Drawing.Point(207, 97);
            this.labelQtyScope.Name = "labelQtyScope";
            this.labelQtyScope.Size = new System.Drawing.Size(78, 17);
            this.labelQtyScope.TabIndex = 9;
            this.labelQtyScope.Text = "(范围：0-10)";
            this.labelQtyScope.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMax
            // 
            this.btnMax.Angle = 0;
            this.btnMax.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnMax.BrushColorTop = System.Drawing.Color.Blue;
            this.btnMax.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnMax.FilletRadius = 0;
            this.btnMax.FlatAppearance.BorderSize = 0;
            this.btnMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMax.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMax.ForeColor = System.Drawing.Color.White;
            this.btnMax.IsSpecialBackColor = false;
            this.btnMax.Location = new System.Drawing.Point(161, 97);
            this.btnMax.Name = "btnMax";
            this.btnMax.Size = new System.Drawing.Size(45, 21);
            this.btnMax.Style = OwnDrawControl.ControlStyleEnum.Normal;
            this.btnMax.TabIndex = 8;
            this.btnMax.Text = "最大";
            this.btnMax.UseVisualStyleBackColor = true;
            this.btnMax.Click += new System.EventHandler(this.btnMax_Click);
            // 
            // cboCommodity
            // 
            this.cboCommodity.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cboCommodity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCommodity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboCommodity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCommodity.FormattingEnabled = true;
            this.cboCommodity.IntegralHeight = false;
            this.cboCommodity.IsDefineItemForeColor = false;
            this.cboCommodity.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboCommodity.ItemForeColor = System.Drawing.Color.White;
            this.cboCommodity.Location = new System.Drawing.Point(92, 36);
            this.cboCommodity.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboCommodity.Name = "cboCommodity";
            this.cboCommodity.PaddingLeft = 3;
            this.cboCommodity.PadValue = 0;
            this.cboCommodity.Size = new System.Drawing.Size(224, 25);
            this.cboCommodity.Style = OwnDrawControl.ControlStyleEnum.Normal;
            this.cboCommodity.TabIndex = 2;
            this.cboCommodity.TextPadValue = 3;
            this.cboCommodity.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommodity_SelectedIndexChanged);
            // 
            // labCommodity
            // 
            this.labCommodity.AutoSize = true;
            this.labCommodity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labCommodity.Location = new System.Drawing.Point(18, 37);
            this.labCommodity.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labCommodity.Name = "labCommodity";
            this.labCommodity.Size = new System.Drawing.Size(52, 17);
            this.labCommodity.TabIndex = 7;
            this.labCommodity.Text = "商     品";
            // 
            // nudUpDownQty
            // 
            this.nudUpDownQty.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nudUpDownQty.BackColor = System.Drawing.SystemColors.Window;
            this.nudUpDownQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudUpDownQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudUpDownQty.Location = new System.Drawing.Point(92, 97);
            this.nudUpDownQty.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudUpDownQty.Name = "nudUpDownQty";
            this.nudUpDownQty.Size = new System.Drawing.Size(62, 23);
            this.nudUpDownQty.Style = OwnDrawControl.ControlStyleEnum.Normal;
            this.nudUpDownQty.TabIndex = 5;
            this.nudUpDownQty.Enter += new System.EventHandler(this.numericUpDownQty_Enter);
            this.nudUpDownQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudUpDownQty_KeyPress);
            this.nudUpDownQty.Leave += new System.EventHandler(this.numericUpDownQty_Leave);
            // 
            // rdoButtonSell
            // 
            this.rdoButtonSell.AutoSize = true;
            this.rdoButtonSell.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoButtonSell.ForeColor = System.Drawing.Color.White;
            this.rdoButtonSell.Location = new System.Drawing.Point(166, 67);
            this.rdoButtonSell.Name = "rdoButtonSell";
            this.rdoButtonSell.Size = new System.Drawing.Size(50, 21);
            this.rdoButtonSell.TabIndex = 4;
            this.rdoButtonSell.Text = "卖出";
            this.rdoButtonSell.UseVisualStyleBackColor = true;
            this.rdoButtonSell.CheckedChanged += new System.EventHandler(this.radioButtonSell_CheckedChanged);
            // 
            // rdoButtonBuy
            // 
            this.rdoButtonBuy.AutoSize = true;
            this.rdoButtonBuy.Checked = true;
            this.rdoButtonBuy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoButtonBuy.ForeColor = System.Drawing.Color.White;
            this.rdoButtonBuy.Location = new System.Drawing.Point(92, 68);
            this.rdoButtonBuy.Name = "rdoButtonBuy";
            this.rdoButtonBuy.Size = new System.Drawing.Size(50, 21);
            this.rdoButtonBuy.TabIndex = 3;
            this.rdoButtonBuy.TabStop = true;
            this.rdoButtonBuy.Text = "买入";
            this.rdoButtonBuy.UseVisualStyleBackColor = true;
            this.rdoButtonBuy.CheckedChanged += new System.EventHandler(this.radioButtonBuy_CheckedChanged);
            // 
            // labBuySell
            // 
            this.labBuySell.AutoSize = true;
            this.labBuySell.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labBuySell.Location = new System.Drawing.Point(18, 67);
            this.labBuySell.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labBuySell.Name = "labBuySell";
            this.labBuySell.Size = new System.Drawing.Size(52, 17);
            this.labBuySell.TabIndex = 3;
            this.labBuySell.Text = "方     向";
            // 
            // txtDetails
            // 
            this.txtDetails.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDetails.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.txtDetails.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDetails.Location = new System.Drawing.Point(92, 127);
            this.txtDetails.Margin = new System.Windows.Forms.Padding(2);
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            this.txtDetails.Size = new System.Drawing.Size(224, 23);
            this.txtDetails.TabIndex = 6;
            // 
            // labQty
            // 
            this.labQty.AutoSize = true;
            this.labQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labQty.Location = new System.Drawing.Point(18, 97);
            this.labQty.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labQty.Name = "labQty";
            this.labQty.Size = new System.Drawing.Size(52, 17);
            this.labQty.TabIndex = 0;
            this.labQty.Text = "数     量";
            // 
            // labDetail
            // 
            this.labDetail.AutoEllipsis = true;
            this.labDetail.AutoSize = true;
            this.labDetail.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDetail.Location = new System.Drawing.Point(18, 127);
            this.labDetail.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labDetail.Name = "labDetail";
            this.labDetail.Size = new System.Drawing.Size(52, 17);
            this.labDetail.TabIndex = 0;
            this.labDetail.Text = "明     细";
            this.labDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboTradeType
            // 
            this.cboTradeType.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cboTradeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTradeType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboTradeType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboTradeType.FormattingEnabled = true;
            this.cboTradeType.IntegralHeight = false;
            this.cboTradeType.IsDefineItemForeColor = false;
            this.cboTradeType.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.cboTradeType.ItemForeColor = System.Drawing.Color.White;
            this.cboTradeType.Location = new System.Drawing.Point(92, 4);
            this.cboTradeType.Margin = new System.Windows.Forms.Padding(2);
            this.cboTradeType.MouseOverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.cboTradeType.Name = "cboTradeType";
            this.cboTradeType.PaddingLeft = 3;
            this.cboTradeType.PadValue = 0;
            this.cboTradeType.Size = new System.Drawing.Size(224, 25);
            this.cboTradeType.Style = OwnDrawControl.ControlStyleEnum.Normal;
            this.cboTradeType.TabIndex = 1;
            this.cboTradeType.TextPadValue = 3;
            this.cboTradeType.SelectedIndexChanged += new System.EventHandler(this.comboBoxTradeType_SelectedIndexChanged);
            // 
            // labelTradeType
            // 
            this.labelTradeType.AutoSize = true;
            this.labelTradeType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTradeType.Location = new System.Drawing.Point(18, 7);
            this.labelTradeType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTradeType.Name = "labelTradeType";
            this.labelTradeType.Size = new System.Drawing.Size(56, 17);
            this.labelTradeType.TabIndex = 0;
            this.labelTradeType.Text = "交易类型";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(133, 388);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 212;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(52, 388);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 211;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 450);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(382, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 207;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // btnCancel
            // 
            this.btnCancel.Angle = 0;
            this.btnCancel.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnCancel.BrushColorTop = System.Drawing.Color.Blue;
            this.btnCancel.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.FilletRadius = 0;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.IsSpecialBackColor = false;
            this.btnCancel.Location = new System.Drawing.Point(217, 422);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Style = OwnDrawControl.ControlStyleEnum.Normal;
            this.btnCancel.TabIndex = 210;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Angle = 0;
            this.btnSubmit.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnSubmit.BrushColorTop = System.Drawing.Color.Blue;
            this.btnSubmit.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnSubmit.FilletRadius = 0;
            this.btnSubmit.FlatAppearance.BorderSize = 0;
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSubmit.ForeColor = System.Drawing.Color.White;
            this.btnSubmit.IsSpecialBackColor = false;
            this.btnSubmit.Location = new System.Drawing.Point(92, 422);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 25);
            this.btnSubmit.Style = OwnDrawControl.ControlStyleEnum.Normal;
            this.btnSubmit.TabIndex = 209;
            this.btnSubmit.Text = "确认";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.buttonSubmit_Click);
            // 
            // chkBoxConfirm
            // 
            this.chkBoxConfirm.AutoSize = true;
            this.chkBoxConfirm.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkBoxConfirm.Location = new System.Drawing.Point(23, 393);
            this.chkBoxConfirm.Margin = new System.Windows.Forms.Padding(2);
            this.chkBoxConfirm.Name = "chkBoxConfirm";
            this.chkBoxConfirm.Size = new System.Drawing.Size(87, 21);
            this.chkBoxConfirm.TabIndex = 208;
            this.chkBoxConfirm.Text = "下单前确认";
            this.chkBoxConfirm.UseVisualStyleBackColor = true;
            // 
            // pnlS
            // 
            this.pnlS.BackColor = System.Drawing.SystemColors.Control;
            this.pnlS.Controls.Add(this.cboTrader);
            this.pnlS.Controls.Add(this.labelTrader);
            this.pnlS.Controls.Add(this.labSBottom);
            this.pnlS.Controls.Add(this.nudUpDownFSJC);
            this.pnlS.Controls.Add(this.chkBoxFSJC);
            this.pnlS.Controls.Add(this.nudUpDownDianCha);
            this.pnlS.Controls.Add(this.txtBoxSHQ);
            this.pnlS.Controls.Add(this.chkBoxDianCha);
            this.pnlS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlS.Location = new System.Drawing.Point(21, 180);
            this.pnlS.Margin = new System.Windows.Forms.Padding(2);
            this.pnlS.Name = "pnlS";
            this.pnlS.Padding = new System.Windows.Forms.Padding(2);
            this.pnlS.Size = new System.Drawing.Size(343, 203);
            this.pnlS.TabIndex = 205;
            // 
            // cboTrader
            // 
            this.cboTrader.BackColor = System.Drawing.SystemColors.Window;
            this.cboTrader.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.cboTrader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboTrader.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.cboTrader.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboTrader.ForeColor = System.Drawing.Color.White;
            this.cboTrader.Location = new System.Drawing.Point(97, 161);
            this.cboTrader.Name = "cboTrader";
            this.cboTrader.ReadOnly = true;
            this.cboTrader.Size = new System.Drawing.Size(224, 23);
            this.cboTrader.TabIndex = 8;
            this.cboTrader.TabStop = false;
            // 
            // labelTrader
            // 
            this.labelTrader.AutoEllipsis = true;
            this.labelTrader.AutoSize = true;
            this.labelTrader.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTrader.Location = new System.Drawing.Point(26, 164);
            this.labelTrader.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTrader.Name = "labelTrader";
            this.labelTrader.Size = new System.Drawing.Size(52, 17);
            this.labelTrader.TabIndex = 8;
            this.labelTrader.Text = "交 易 商";
            this.labelTrader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTrader.Visible = false;
            // 
            // labSBottom
            // 
            this.labSBottom.Location = new System.Drawing.Point(2, 199);
            this.labSBottom.Name = "labSBottom";
            this.labSBottom.Size = new System.Drawing.Size(339, 2);
            this.labSBottom.TabIndex = 102;
            // 
            // nudUpDownFSJC
            // 
            this.nudUpDownFSJC.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nudUpDownFSJC.BackColor = System.Drawing.SystemColors.Window;
            this.nudUpDownFSJC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudUpDownFSJC.Enabled = false;
            this.nudUpDownFSJC.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudUpDownFSJC.Location = new System.Drawing.Point(240, 121);
            this.nudUpDownFSJC.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudUpDownFSJC.Name = "nudUpDownFSJC";
            this.nudUpDownFSJC.Size = new System.Drawing.Size(80, 23);
            this.nudUpDownFSJC.Style = OwnDrawControl.ControlStyleEnum.Normal;
            this.nudUpDownFSJC.TabIndex = 101;
            this.nudUpDownFSJC.Enter += new System.EventHandler(this.numericUpDownFSJC_Enter);
            this.nudUpDownFSJC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudUpDownFSJC_KeyPress);
            this.nudUpDownFSJC.Leave += new System.EventHandler(this.numericUpDownFSJC_Leave);
            // 
            // chkBoxFSJC
            // 
            this.chkBoxFSJC.AutoSize = true;
            this.chkBoxFSJC.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkBoxFSJC.Location = new System.Drawing.Point(28, 122);
            this.chkBoxFSJC.Margin = new System.Windows.Forms.Padding(2);
            this.chkBoxFSJC.Name = "chkBoxFSJC";
            this.chkBoxFSJC.Size = new System.Drawing.Size(99, 21);
            this.chkBoxFSJC.TabIndex = 9;
            this.chkBoxFSJC.Text = "允许反手建仓";
            this.chkBoxFSJC.UseVisualStyleBackColor = true;
            this.chkBoxFSJC.CheckedChanged += new System.EventHandler(this.checkBoxFSJC_CheckedChanged);
            // 
            // nudUpDownDianCha
            // 
            this.nudUpDownDianCha.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nudUpDownDianCha.BackColor = System.Drawing.SystemColors.Window;
            this.nudUpDownDianCha.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudUpDownDianCha.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudUpDownDianCha.Location = new System.Drawing.Point(240, 81);
            this.nudUpDownDianCha.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudUpDownDianCha.Name = "nudUpDownDianCha";
            this.nudUpDownDianCha.Size = new System.Drawing.Size(80, 23);
            this.nudUpDownDianCha.Style = OwnDrawControl.ControlStyleEnum.Normal;
            this.nudUpDownDianCha.TabIndex = 8;
            this.nudUpDownDianCha.Enter += new System.EventHandler(this.numericUpDownDianCha_Enter);
            this.nudUpDownDianCha.Leave += new System.EventHandler(this.numericUpDownDianCha_Leave);
            // 
            // txtBoxSHQ
            // 
            this.txtBoxSHQ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(202)))), ((int)(((byte)(238)))));
            this.txtBoxSHQ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBoxSHQ.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxSHQ.ForeColor = System.Drawing.Color.Blue;
            this.txtBoxSHQ.Location = new System.Drawing.Point(8, 18);
            this.txtBoxSHQ.Margin = new System.Windows.Forms.Padding(2);
            this.txtBoxSHQ.Name = "txtBoxSHQ";
            this.txtBoxSHQ.ReadOnly = true;
            this.txtBoxSHQ.Size = new System.Drawing.Size(329, 34);
            this.txtBoxSHQ.TabIndex = 100;
            this.txtBoxSHQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkBoxDianCha
            // 
            this.chkBoxDianCha.AutoSize = true;
            this.chkBoxDianCha.Checked = true;
            this.chkBoxDianCha.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxDianCha.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkBoxDianCha.Location = new System.Drawing.Point(28, 80);
            this.chkBoxDianCha.Margin = new System.Windows.Forms.Padding(2);
            this.chkBoxDianCha.Name = "chkBoxDianCha";
            this.chkBoxDianCha.Size = new System.Drawing.Size(171, 21);
            this.chkBoxDianCha.TabIndex = 7;
            this.chkBoxDianCha.Text = "允许成交价和报价最大点差";
            this.chkBoxDianCha.UseVisualStyleBackColor = true;
            this.chkBoxDianCha.CheckedChanged += new System.EventHandler(this.checkBoxDianCha_CheckedChanged);
            // 
            // gbMask
            // 
            this.gbMask.Controls.Add(this.labMask);
            this.gbMask.Location = new System.Drawing.Point(21, 180);
            this.gbMask.Margin = new System.Windows.Forms.Padding(2);
            this.gbMask.Name = "gbMask";
            this.gbMask.Padding = new System.Windows.Forms.Padding(2);
            this.gbMask.Size = new System.Drawing.Size(343, 205);
            this.gbMask.TabIndex = 203;
            this.gbMask.Visible = false;
            // 
            // labMask
            // 
            this.labMask.AutoSize = true;
            this.labMask.Font = new System.Drawing.Font("宋体", 9F);
            this.labMask.Location = new System.Drawing.Point(75, 84);
            this.labMask.Name = "labMask";
            this.labMask.Size = new System.Drawing.Size(137, 12);
            this.labMask.TabIndex = 1;
            this.labMask.Text = "正在处理，请稍候......";
            // 
            // pnlX
            // 
            this.pnlX.Controls.Add(this.cboValidTime);
            this.pnlX.Controls.Add(this.txtBoxXHQ);
            this.pnlX.Controls.Add(this.labXBottom);
            this.pnlX.Controls.Add(this.labPeriod);
            this.pnlX.Controls.Add(this.checkBoxZY);
            this.pnlX.Controls.Add(this.checkBoxZS);
            this.pnlX.Controls.Add(this.txtBoxZY);
            this.pnlX.Controls.Add(this.txtBoxZS);
            this.pnlX.Controls.Add(this.labelZY);
            this.pnlX.Controls.Add(this.labelZS);
            this.pnlX.Controls.Add(this.nudUpDownZY);
            this.pnlX.Controls.Add(this.nudUpDownZS);
            this.pnlX.Location = new System.Drawing.Point(21, 180);
            this.pnlX.Name = "pnlX";
            this.pnlX.Size = new System.Drawing.Size(343, 208);
            this.pnlX.TabIndex = 206;
            // 
            // cboValidTime
            // 
            this.cboValidTime.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.cboValidTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboValidTime.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.cboValidTime.Font = new System.Drawing.Font("宋体", 9F);
            this.cboValidTime.Location = new System.Drawing.Point(97, 17);
            this.cboValidTime.Name = "cboValidTime";
            this.cboValidTime.Size = new System.Drawing.Size(129, 21);
            this.cboValidTime.TabIndex = 21;
            this.cboValidTime.Visible = false;
            this.cboValidTime.TextChanged += new System.EventHandler(this.cboValidTime_TextChanged);
            // 
            // txtBoxXHQ
            // 
            this.txtBoxXHQ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(202)))), ((int)(((byte)(238)))));
            this.txtBoxXHQ.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtBoxXHQ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBoxXHQ.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.txtBoxXHQ.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxXHQ.ForeColor = System.Drawing.Color.Blue;
            this.txtBoxXHQ.Location = new System.Drawing.Point(8, 55);
            this.txtBoxXHQ.Margin = new System.Windows.Forms.Padding(2);
            this.txtBoxXHQ.Name = "txtBoxXHQ";
            this.txtBoxXHQ.ReadOnly = true;
            this.txtBoxXHQ.Size = new System.Drawing.Size(330, 34);
            this.txtBoxXHQ.TabIndex = 100;
            this.txtBoxXHQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labXBottom
            // 
            this.labXBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labXBottom.Location = new System.Drawing.Point(0, 206);
            this.labXBottom.Name = "labXBottom";
            this.labXBottom.Size = new System.Drawing.Size(343, 2);
            this.labXBottom.TabIndex = 101;
            // 
            // labPeriod
            // 
            this.labPeriod.AutoSize = true;
            this.labPeriod.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labPeriod.Location = new System.Drawing.Point(28, 19);
            this.labPeriod.Name = "labPeriod";
            this.labPeriod.Size = new System.Drawing.Size(52, 14);
            this.labPeriod.TabIndex = 0;
            this.labPeriod.Text = "有效期";
            this.labPeriod.Visible = false;
            // 
            // checkBoxZY
            // 
            this.checkBoxZY.AutoSize = true;
            this.checkBoxZY.Location = new System.Drawing.Point(28, 140);
            this.checkBoxZY.Name = "checkBoxZY";
            this.checkBoxZY.Size = new System.Drawing.Size(44, 14);
            this.checkBoxZY.TabIndex = 25;
            this.checkBoxZY.Text = "止盈";
            this.checkBoxZY.UseVisualStyleBackColor = true;
            this.checkBoxZY.CheckedChanged += new System.EventHandler(this.checkBoxZY_CheckedChanged);
            // 
            // checkBoxZS
            // 
            this.checkBoxZS.AutoSize = true;
            this.checkBoxZS.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxZS.Location = new System.Drawing.Point(28, 110);
            this.checkBoxZS.Name = "checkBoxZS";
            this.checkBoxZS.Size = new System.Drawing.Size(56, 18);
            this.checkBoxZS.TabIndex = 23;
            this.checkBoxZS.Text = "止损";
            this.checkBoxZS.UseVisualStyleBackColor = true;
            this.checkBoxZS.CheckedChanged += new System.EventHandler(this.checkBoxZS_CheckedChanged);
            // 
            // txtBoxZY
            // 
            this.txtBoxZY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(202)))), ((int)(((byte)(238)))));
            this.txtBoxZY.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtBoxZY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBoxZY.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.txtBoxZY.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxZY.ForeColor = System.Drawing.Color.Blue;
            this.txtBoxZY.Location = new System.Drawing.Point(234, 146);
            this.txtBoxZY.Name = "txtBoxZY";
            this.txtBoxZY.ReadOnly = true;
            this.txtBoxZY.Size = new System.Drawing.Size(87, 26);
            this.txtBoxZY.TabIndex = 10;
            this.txtBoxZY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBoxZS
            // 
            this.txtBoxZS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(202)))), ((int)(((byte)(238)))));
            this.txtBoxZS.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtBoxZS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBoxZS.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.String;
            this.txtBoxZS.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxZS.ForeColor = System.Drawing.Color.Blue;
            this.txtBoxZS.Location = new System.Drawing.Point(234, 114);
            this.txtBoxZS.Name = "txtBoxZS";
            this.txtBoxZS.ReadOnly = true;
            this.txtBoxZS.Size = new System.Drawing.Size(87, 26);
            this.txtBoxZS.TabIndex = 6;
            this.txtBoxZS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelZY
            // 
            this.labelZY.AutoSize = true;
            this.labelZY.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZY.Location = new System.Drawing.Point(199, 143);
            this.labelZY.Name = "labelZY";
            this.labelZY.Size = new System.Drawing.Size(22, 21);
            this.labelZY.TabIndex = 9;
            this.labelZY.Text = ">";
            // 
            // labelZS
            // 
            this.labelZS.AutoSize = true;
            this.labelZS.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZS.Location = new System.Drawing.Point(199, 111);
            this.labelZS.Name = "labelZS";
            this.labelZS.Size = new System.Drawing.Size(20, 20);
            this.labelZS.TabIndex = 5;
            this.labelZS.Text = "<";
            // 
            // nudUpDownZY
            // 
            this.nudUpDownZY.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nudUpDownZY.BackColor = System.Drawing.SystemColors.Window;
            this.nudUpDownZY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudUpDownZY.Enabled = false;
            this.nudUpDownZY.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudUpDownZY.Location = new System.Drawing.Point(97, 146);
            this.nudUpDownZY.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudUpDownZY.Name = "nudUpDownZY";
            this.nudUpDownZY.Size = new System.Drawing.Size(87, 23);
            this.nudUpDownZY.Style = OwnDrawControl.ControlStyleEnum.Normal;
            this.nudUpDownZY.TabIndex = 26;
            this.nudUpDownZY.ValueChanged += new System.EventHandler(this.numericUpDownZY_ValueChanged);
            // 
            // nudUpDownZS
            // 
            this.nudUpDownZS.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nudUpDownZS.BackColor = System.Drawing.SystemColors.Window;
            this.nudUpDownZS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudUpDownZS.Enabled = false;
            this.nudUpDownZS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudUpDownZS.Location = new System.Drawing.Point(97, 112);
            this.nudUpDownZS.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudUpDownZS.Name = "nudUpDownZS";
            this.nudUpDownZS.Size = new System.Drawing.Size(87, 23);
            this.nudUpDownZS.Style = OwnDrawControl.ControlStyleEnum.Normal;
            this.nudUpDownZS.TabIndex = 24;
            this.nudUpDownZS.ValueChanged += new System.EventHandler(this.numericUpDownZS_ValueChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CloseOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 10F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 498);
            this.Controls.Add(this.panClose);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CloseOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "平仓单";
            this.Load += new System.EventHandler(this.CloseOrder_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CloseOrder_KeyDown);
            this.Controls.SetChildIndex(this.panClose, 0);
            this.panClose.ResumeLayout(false);
            this.panClose.PerformLayout();
            this.pnlTrade.ResumeLayout(false);
            this.pnlTrade.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownQty)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlS.ResumeLayout(false);
            this.pnlS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownFSJC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownDianCha)).EndInit();
            this.gbMask.ResumeLayout(false);
            this.gbMask.PerformLayout();
            this.pnlX.ResumeLayout(false);
            this.pnlX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownZY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownZS)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        #endregion
        #region 公共属性
        /// <summary>
        /// 是否指定单号平仓
        /// </summary>
        public bool IsCloseAppointHolding
        {
            // Must be set before the form is shown. BindTradeType reads it only during Load, so a
            // later change does not rebuild the trade-type list.
            get { return this.isCloseAppointHolding; }
            set { this.isCloseAppointHolding = value; }
        }

        /// <summary>
        /// 是否双向持仓平仓
        /// </summary>
        public bool IsCloseFromTotalHolding
        {
            // Read during Load by BindTradeDetail and SetSpecificOrder. It does not change the
            // request's CloseMode.
            get { return this.isCloseFromTotalHolding; }
            set { this.isCloseFromTotalHolding = value; }
        }

        /// <summary>
        /// 当前交易商品ID
        /// </summary>
        public string CurrentCommodityID
        {
            // Only picks the initially selected commodity. After Load it follows the combo
            // selection.
            get { return this.currentCommodityID; }
            set { this.currentCommodityID = value; }
        }

        /// <summary>
        /// 当前买卖方向
        /// </summary>
        public string CurrentBuySell
        {
            // Expected as an EBuySell numeric string. Any other value leaves both radio buttons
            // unchecked after SetBuySell.
            get { return this.currentBuySell; }
            set { this.currentBuySell = value; }
        }

        /// <summary>
        /// 客户持仓商品列表
        /// </summary>
        public Dictionary<string, CloseCommodityInfoVO> CloseCommodityInfoList
        {
            // BindQty, SetSpecificOrder and SetZSZY tolerate null, but both request builders index
            // this dictionary by the selected commodity ID.
            get { return this.closeCommodityInfoList; }
            set { this.closeCommodityInfoList = value; }
        }

        /// <summary>
        /// 席位号
        /// </summary>
        public string OtherID
        {
            // Read once during Load by BindEspecialMember. A null value makes the Trim call there
            // throw; the exception is caught and logged, and cboTrader is left empty.
            get { return this.otherID; }
            set { this.otherID = value; }
        }

        /// <summary>
        /// 是否平仓成功或撤单成功
        /// </summary>
        public bool IsCloseButtonOKOrCancel
        {
            // Stays false unless a success message was shown, so the caller can tell a completed
            // close from a dismissed dialog.
            get { return this.isCloseButtonOKOrCancel; }
            set { this.isCloseButtonOKOrCancel = value; }
        }

        /// <summary>
        /// 平仓交易类型
        /// </summary>
        public ETradeType CloseTradeType
        {
            // Turned into a combo index on Load. With Limit, BindTradeDetail also disables
            // nudUpDownQty for holding-specific closes.
            get { return this.closeTradeType; }
            set { this.closeTradeType = value; }
        }

        /// <summary>
        /// 最大平仓数
        /// </summary>
        public int MaxCloseQty
        {
            // BindQty applies this after computing the range. Every rebind (commodity, direction
            // or trade type) therefore resets the quantity to this preset when it is non-zero.
            get { return maxCloseQty; }
            set { maxCloseQty = value; }
        }
        #endregion
        #region 事件
        #region question masks
        /// <summary>
        /// Signature used to BeginInvoke OrderSMessage from the worker thread, carrying both the
        /// close response and the optional FSJC response.
        /// </summary>
        private delegate void ResponseVOSCallback(OrderSResponseVO resultMessage, OrderSResponseVO resultMessageFSJC);
        #endregion
        #endregion
        #region 界面加载处理
        /// <summary>
        /// 程序加载
        /// </summary>
        private void CloseOrder_Load(object sender, EventArgs e)
        {
            #region 加载控件设置
            // Order matters. Texts come first. BindControlData then settles currentCommodityID and
            // the ranges, and the SetControlValue steps read both.
            SetControlText();//设置控件文本
            BindControlData();//绑定控件数据
            SetControlValue();//设置控件值
            // Cleared only now. The SelectedIndex and CheckedChanged events raised by the steps
            // above were ignored by their handlers; from here on, user changes trigger rebinding.
            isFormFirstLoad = false;
            // Runs after binding, so theme colors override some colors set during binding, such as
            // txtBoxXHQ's background.
            SetColor();
            SetFont();
            // Layout runs last, so it works on the final fonts and sizes when realigning rows.
            this.SetLocation();

            #endregion
        }

        /// <summary>
        /// Copies the rectangle stored under "CloseOrder" and the control's Name in
        /// mainForm.ControlsRectangle onto the control. A control with no stored entry keeps its
        /// current bounds.
        /// </summary>
        private void SetControl(Control control)
        {
            if (mainForm.ControlsRectangle.ContainsKey("CloseOrder") && mainForm.ControlsRectangle["CloseOrder"].ContainsKey(control.Name))
            {
                control.Location = new System.Drawing.Point(mainForm.ControlsRectangle["CloseOrder"][control.Name].X, mainForm.ControlsRectangle["CloseOrder"][control.Name].Y);
                control.Size = new System.Drawing.Size(mainForm.ControlsRectangle["CloseOrder"][control.Name].Width, mainForm.ControlsRectangle["CloseOrder"][control.Name].Height);
            }
        }

        #region 设置宽度和高度
        /// <summary>
        /// Scales the dialog and panClose from fixed base sizes through ControlLayout, then applies
        /// stored rectangles panel by panel and realigns each row.
        /// </summary>
        private void SetLocation()
        {
            this.Height = SYSCommon.Library.ControlLayout.ResizelHeight(582);
            this.Width = SYSCommon.Library.ControlLayout.ResizeWidth(430);
            this.panClose.Height = SYSCommon.Library.ControlLayout.ResizelHeight(554);
            this.panClose.Width = SYSCommon.Library.ControlLayout.ResizeWidth(430);

            // The panel is placed before its children, since child coordinates are relative to the
            // panel.
            SetControl(this.pnlTrade);
            foreach (Control control in pnlTrade.Controls)
            {
                SetControl(control);
            }
            // After the stored rectangles are applied, each label or companion control keeps its X
            // and gets its Y from FormStyleConfig.CalculateY, using the control it sits beside and
            // its own height. This keeps rows aligned when the stored rectangles change control
            // heights.
            labelTradeType.Location = new System.Drawing.Point(labelTradeType.Location.X, ReactTradeView.Library.FormStyleConfig.CalculateY(cboTradeType, labelTradeType.Height));
            labCommodity.Location = new System.Drawing.Point(labCommodity.Location.X, ReactTradeView.Library.FormStyleConfig.CalculateY(cboCommodity, labCommodity.Height));
            labBuySell.Location = new System.Drawing.Point(labBuySell.Location.X, ReactTradeView.Library.FormStyleConfig.CalculateY(rdoButtonBuy, labBuySell.Height));
            rdoButtonSell.Location = new System.Drawing.Point(rdoButtonSell.Location.X, ReactTradeView.Library.FormStyleConfig.CalculateY(rdoButtonBuy, rdoButtonSell.Height));
            labQty.Location = new System.Drawing.Point(labQty.Location.X, ReactTradeView.Library.FormStyleConfig.CalculateY(nudUpDownQty, labQty.Height));
            btnMax.Location = new System.Drawing.Point(btnMax.Location.X, ReactTradeView.Library.FormStyleConfig.CalculateY(nudUpDownQty, btnMax.Height));
            labelQtyScope.Location = new System.Drawing.Point(labelQtyScope.Location.X, ReactTradeView.Library.FormStyleConfig.CalculateY(nudUpDownQty, labelQtyScope.Height));
            labDetail.Location = new System.Drawing.Point(labDetail.Location.X, ReactTradeView.Library.FormStyleConfig.CalculateY(txtDetails, labDetail.Height));

            SetControl(this.pnlS);
            foreach (Control control in pnlS.Controls)
            {
                SetControl(control);
            }
            // The pnlS spinners are aligned to their check boxes, and cboTrader to its label.
            nudUpDownDianCha.Location = new System.Drawing.Point(nudUpDownDianCha.Location.X, ReactTradeView.Library.FormStyleConfig.CalculateY(chkBoxDianCha, nudUpDownDianCha.Height));
            nudUpDownFSJC.Location = new System.Drawing.Point(nudUpDownFSJC.Location.X, ReactTradeView.Library.FormStyleConfig.CalculateY(chkBoxFSJC, nudUpDownFSJC.Height));
            cboTrader.Location = new System.Drawing.Point(cboTrader.Location.X, ReactTradeView.Library.FormStyleConfig.CalculateY(labelTrader, cboTrader.Height));

            SetControl(this.pnlX);
            foreach (Control control in pnlX.Controls)
            {
                SetControl(control);
            }
            // The pnlX rows use their check box as the anchor for the spinner, the sign label and
            // the reference price box.
            nudUpDownZY.Location = new System.Drawing.Point(nudUpDownZY.Location.X, ReactTradeView.Library.FormStyleConfig.CalculateY(checkBoxZY, nudUpDownZY.Height));
            labelZY.Location = new System.Drawing.Point(labelZY.Location.X, ReactTradeView.Library.FormStyleConfig.CalculateY(checkBoxZY, labelZY.Height));
            txtBoxZY.Location = new System.Drawing.Point(txtBoxZY.Location.X, ReactTradeView.Library.FormStyleConfig.CalculateY(checkBoxZY, txtBoxZY.Height));
            nudUpDownZS.Location = new System.Drawing.Point(nudUpDownZS.Location.X, ReactTradeView.Library.FormStyleConfig.CalculateY(checkBoxZS, nudUpDownZS.Height));
            labelZS.Location = new System.Drawing.Point(labelZS.Location.X, ReactTradeView.Library.FormStyleConfig.CalculateY(checkBoxZS, labelZS.Height));
            txtBoxZS.Location = new System.Drawing.Point(txtBoxZS.Location.X, ReactTradeView.Library.FormStyleConfig.CalculateY(checkBoxZS, txtBoxZS.Height));

            // Controls placed directly on panClose that can also take stored rectangles.
            SetControl(this.chkBoxConfirm);
            SetControl(this.btnSubmit);
            SetControl(this.btnCancel);
        }
        #endregion

        #region 设置字体
        /// <summary>
        /// 设置字体
        /// </summary>
        private void SetFont()
        {
            // Every pnlTrade child gets the same font. In pnlS and pnlX only the listed control
            // types do, so their text boxes keep their fonts until the explicit assignments below.
            foreach (object control in pnlTrade.Controls)
            {
                ((Control)control).Font = ReactFont.SixTeenFont;
            }
            foreach (Control control in pnlS.Controls)
            {
                if ((control is Label || control is CheckBox || control is NumericUpDownEx || control is ComboBoxEx))
                {
                    control.Font = ReactFont.SixTeenFont;
                }
            }
            foreach (Control control in pnlX.Controls)
            {
                if ((control is Label || control is CheckBox || control is RadioButton || control is ComboBoxEx || control is ZenvovelButton))
                {
                    control.Font = ReactFont.SixTeenFont;
                }
            }
            // Explicit overrides after the loops: the smaller font for the range label and
            // buttons, the largest for the two quote boxes.
            labelQtyScope.Font = ReactFont.FourTeenFont;
            labMask.Font = ReactFont.SixTeenFont;
            txtBoxXHQ.Font = ReactFont.TwentyTwoFont;
            txtBoxSHQ.Font = ReactFont.TwentyTwoFont;
            txtBoxZS.Font = ReactFont.SixTeenFont;
            txtBoxZY.Font = ReactFont.SixTeenFont;
            txtDetails.Font = ReactFont.SixTeenFont;
            chkBoxConfirm.Font = ReactFont.SixTeenFont;
            nudUpDownZS.Font = ReactFont.SixTeenFont;
            nudUpDownZY.Font = ReactFont.SixTeenFont;
            btnSubmit.Font = ReactFont.FourTeenFont;
            btnCancel.Font = ReactFont.FourTeenFont;
            btnMax.Font = ReactFont.FourTeenFont;
            toolStripStatusLabel1.Font = ReactFont.SixTeenFont;
        }
        #endregion

        #region 设置控件文本
        /// <summary>
        /// 设置控件文本
        /// </summary>
        private void SetControlText()
        {
            // Display texts are loaded from the resource table by key, replacing the designer
            // strings. labelZS and labelZY are set separately by SetZSZYSign and the radio
            // handlers.
            labelTradeType.Text = ReaderResourceObject.GetResourceString("TradingType");
            btnCancel.Text = ReaderResourceObject.GetResourceString("CANCEL");
            btnMax.Text = ReaderResourceObject.GetResourceString("Max");
            btnSubmit.Text = ReaderResourceObject.GetResourceString("MakeSure");
            checkBoxZS.Text = ReaderResourceObject.GetResourceString("StopLoss");
            checkBoxZY.Text = ReaderResourceObject.GetResourceString("StopProfit");
            chkBoxConfirm.Text = ReaderResourceObject.GetResourceString("Confirm");
            chkBoxDianCha.Text = ReaderResourceObject.GetResourceString("chkDianCha");
            chkBoxFSJC.Text = ReaderResourceObject.GetResourceString("EnableFSJC");
            labBuySell.Text = ReaderResourceObject.GetResourceString("Direction");
            labCommodity.Text = ReaderResourceObject.GetResourceString("TradeCommodity");
            labDetail.Text = ReaderResourceObject.GetResourceString("Detail");
            labMask.Text = ReaderResourceObject.GetResourceString("Continue");
            labPeriod.Text = ReaderResourceObject.GetResourceString("ValidTime");
            labQty.Text = ReaderResourceObject.GetResourceString("labQuantity");
            rdoButtonBuy.Text = ReaderResourceObject.GetResourceString("BUYSELL1");
            rdoButtonSell.Text = ReaderResourceObject.GetResourceString("BUYSELL2");
            labelTrader.Text = ReaderResourceObject.GetResourceString("Firm");
            this.Icon = SYSCommon.CommonMemoryData.GetInstance().SysConfigInfo.SysIcon;
        }
        #endregion

        #region 绑定控件数据
        /// <summary>
        /// 绑定控件数据
        /// </summary>
        private void BindControlData()
        {
            // BindTradeType must run before SetControlValue, whose steps read cboTradeType's
            // items. BindCommodity must run before the DianCha, valid-time, FSJC and quote
            // binders, because it fixes currentCommodityID.
            BindTradeType();//绑定交易类型
            BindCommodity();//绑定商品
            BindCustomerDianCha();//绑定客户点差
            BindValidTime();//绑定有效期
            BindEspecialMember();//绑定特别会员
            BindTradeDetail();//绑定成交明细
            BindFSJCQty();
            // Initial quote fill. BindTextBoxHQ ignores its argument, so null is fine.
            BindTextBoxHQ(null);//绑定行情
            BindOrderConfirm();
            // Subscribes to live quote refreshes. The matching removals are in the FormClosed
            // handler, Cancel and Escape.
            mainForm.HQRefreshEvent += new MainForm.HQRefreshCallBack(BindTextBoxHQ);
        }

        #region 设置颜色
        /// <summary>
        /// 设置颜色
        /// </summary>
        private void SetColor()
        {
            // Labels and radio buttons in each panel get the common fore color first; individual
            // controls are then set explicitly.
            foreach (Control control in pnlTrade.Controls)
            {
                if (control is Label || control is RadioButton)
                {
                    control.ForeColor = SysColors.ForeColor;
                }
            }
            foreach (Control control in pnlS.Controls)
            {
                if (control is Label || control is CheckBox)
                {
                    control.ForeColor = SysColors.ForeColor;
                }
            }

            foreach (Control control in pnlX.Controls)
            {
                if (control is Label || control is CheckBox)
                {
                    control.ForeColor = SysColors.ForeColor;
                }
            }
            btnCancel.ForeColor = SysColors.ButtonForeColor;
            btnSubmit.ForeColor = SysColors.ButtonForeColor;
            labMask.ForeColor = SysColors.ForeColor;
            rdoButtonBuy.ForeColor = SysColors.ForeColor;
            rdoButtonSell.ForeColor = SysColors.ForeColor;
            chkBoxConfirm.ForeColor = SysColors.ForeColor;
            this.BackColor = SysColors.ShowDialogTopColor;
            this.MouseEnterBoxBackColor = SysColors.ScrollBarColor;
            btnMax.FlatAppearance.MouseOverBackColor = SysColors.SellButtonMouseMoveColor;
            btnMax.FlatAppearance.MouseDownBackColor = SysColors.SellButtonMouseMoveColor;
            this.TitleFontColor = SysColors.FormTopForColor;
            statusStrip1.BackColor = SysColors.PanelBackColor;
            // One chained assignment gives panClose and all three inner panels the dialog content
            // color.
            panClose.BackColor = pnlS.BackColor = pnlX.BackColor = pnlTrade.BackColor = SysColors.ShowDialogContentColor;

            #region 控件边框颜色
            btnMax.BackColor = SysColors.SellButtonBackColor;
            btnCancel.FlatAppearance.MouseOverBackColor = SysColors.CancelButtonMouseMoveColor;
            btnSubmit.FlatAppearance.MouseOverBackColor = SysColors.SureButtonMouseMoveColor;
            btnSubmit.BackColor = SysColors.SureButtonBackColor;
            btnCancel.BackColor = SysColors.CancelButtonBackColor;
            cboCommodity.IsShowBorderColor = true;
            cboTradeType.IsShowBorderColor = true;
            cboCommodity.MouseOverBorderColor = cboTradeType.MouseOverBorderColor = SysColors.CboBorderColor;
            cboCommodity.BorderColor = cboTrader.BorderColor = cboTradeType.BorderColor = nudUpDownDianCha.BorderColor = nudUpDownFSJC.BorderColor = nudUpDownQty.BorderColor =
                nudUpDownZS.BorderColor = nudUpDownZY.BorderColor = SysColors.CboBorderColor;
            cboCommodity.ForeColor = cboTrader.ForeColor = cboValidTime.ForeColor = cboTradeType.ForeColor = SysColors.ForeColor;
            cboCommodity.BaseColor = cboTradeType.BaseColor = SysColors.CboBaseColor;
            cboCommodity.ArrowColor = cboTradeType.ArrowColor = SysColors.CboArrowColor;
            cboCommodity.BackColor = cboTrader.BackColor = cboValidTime.BackColor = cboTradeType.BackColor = SysColors.CboBaseColor;
            txtBoxXHQ.BackColor = txtBoxZS.BackColor = txtBoxZY.BackColor = txtDetails.BackColor = SysColors.TextBoxBackColor;
            statusStrip1.BackColor = SysColors.ShowDialogContentColor;
            txtBoxSHQ.ForeColor = txtBoxXHQ.ForeColor = txtBoxZS.ForeColor = txtBoxZY.ForeColor = txtDetails.ForeColor = SysColors.ButtonForeColor;
            toolStripStatusLabel1.ForeColor = SysColors.QutoShowDialogInfoForColor;
            // These later assignments replace the ButtonForeColor just given to txtBoxZS, txtBoxZY
            // and txtDetails. Only txtBoxSHQ and txtBoxXHQ keep ButtonForeColor.
            txtBoxZS.ForeColor = SysColors.ForeColor;
            txtBoxZS.BorderColor = SysColors.CmsBorderColor;
            txtBoxZY.ForeColor = SysColors.ForeColor;
            txtBoxZY.BorderColor = SysColors.CmsBorderColor;
            txtDetails.ForeColor = SysColors.ForeColor;
            txtDetails.BorderColor = SysColors.CmsBorderColor;
            rdoButtonBuy.ForeColor = SysColors.ForeColor;
            rdoButtonSell.ForeColor = SysColors.ForeColor;
            nudUpDownQty.ForeColor = nudUpDownZS.ForeColor = nudUpDownZY.ForeColor = SysColors.ForeColor;
            nudUpDownQty.BaseColor = nudUpDownZS.BaseColor = nudUpDownZY.BaseColor = SysColors.CboBaseColor;
            nudUpDownQty.ArrowColor = nudUpDownZS.ArrowColor = nudUpDownZY.ArrowColor = SysColors.CboArrowColor;
            nudUpDownQty.BackColor = nudUpDownZS.BackColor = nudUpDownZY.BackColor = SysColors.CboBaseColor;
            // Changes btnMax's z-order so it is drawn above any sibling it overlaps after layout.
            btnMax.BringToFront();
            #endregion

            #region 点差
            nudUpDownDianCha.ArrowColor = SysColors.CboArrowColor;
            nudUpDownDianCha.BackColor = SysColors.CboBaseColor;
            nudUpDownDianCha.BaseColor = SysColors.CboBaseColor;
            nudUpDownDianCha.ForeColor = SysColors.ForeColor;
            #endregion
            #region 反手建仓
            nudUpDownFSJC.ArrowColor = SysColors.CboArrowColor;
            nudUpDownFSJC.BackColor = SysColors.CboBaseColor;
            nudUpDownFSJC.BaseColor = SysColors.CboBaseColor;
            nudUpDownFSJC.ForeColor = SysColors.ForeColor;
            #endregion
            // The three thin bottom-edge labels act as separators and take the splitter color.
            labTraderBottom.BackColor = labSBottom.BackColor = labXBottom.BackColor = SysColors.SplitContainerBackColor;
        }
        #endregion

        /// <summary>
        /// 绑定交易类型
        /// </summary>
        private void BindTradeType()
        {
            try
            {
                cboTradeType.Items.Clear();
                // Iterates every ETradeType value in declaration order. Each item is keyed by the
                // value's numeric string and named from the resource "ECloseTradeType" plus that
                // number.
                Array tradeTypeArray = Enum.GetValues(typeof(ETradeType));

                foreach (int tradeType in tradeTypeArray)
                {
                    string tradeTypeNameValue = ReaderResourceObject.GetResourceString(string.Format("ECloseTradeType{0}", tradeType));
                    string tradeTypeCodeValue = tradeType.ToString();

                    // Without a specific holding, only Market is added, so the list has one item.
                    if (!this.isCloseAppointHolding)
                    {
                        if (tradeTypeCodeValue == ETradeType.Market.ToString("d"))
                        {
                            CBListItemVO itemVO = new CBListItemVO(tradeTypeCodeValue, tradeTypeNameValue);
                            cboTradeType.Items.Add(itemVO);
                        }
                    }
                    else
                    {
                        // With a specific holding, every value is added except value 2 when the
                        // current user's identity is Member.
                        EIdentity userIdentity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                        if (tradeType != 2 || userIdentity != EIdentity.Member)
                        {
                            CBListItemVO itemVO = new CBListItemVO(tradeTypeCodeValue, tradeTypeNameValue);
                            cboTradeType.Items.Add(itemVO);
                        }
                    }
                }

                // Selects index 0 for now; SetComboBoxTradeType changes it later from
                // CloseTradeType. An empty list makes this throw, and the catch logs it.
                cboTradeType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("绑定交易类型出错，错误原因：" + ex.Message);
            }
        }
 

        /// <summary>
        /// 绑定下单确认
        /// </summary>
        private void BindOrderConfirm()
        {
            // Restores the saved confirm and DianCha choices from ReactSetInfo. UpdateConfirmSet
            // writes ShowDialog back when the user changes it.
            chkBoxConfirm.Checked = ReactSetInfo.ShowDialog;
            chkBoxDianCha.Checked = ReactSetInfo.CheckBoxDianCha;
            // Set directly because chkBoxDianCha's CheckedChanged only fires when the checked
            // value actually changes, so the handler may not sync the spinner.
            nudUpDownDianCha.Enabled = this.chkBoxDianCha.Checked;
        }
        /// <summary>
        /// 绑定商品
        /// </summary>
        private void BindCommodity()
        {
            try
            {
                cboCommodity.Items.Clear();

                // selectedIndex stays 0 when no commodity matches currentCommodityID, so the first
                // item is selected.
                int selectedIndex = 0;
                int i = 0;
                // The shared dictionary's enumeration order becomes the list order.
                Dictionary<string, CommodityCollectionVO> commodityCollection = (Dictionary<string, CommodityCollectionVO>)ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (commodityCollection == null || commodityCollection.Count == 0)
                { return; }
                foreach (KeyValuePair<string, CommodityCollectionVO> keyValuePair in commodityCollection)
                {
                    string commodityName = keyValuePair.Value.CommodityName;
                    string commodityID = keyValuePair.Value.CommodityID;
                    CBListItemVO itemVO = new CBListItemVO(commodityID, commodityName);
                    cboCommodity.Items.Add(itemVO);

                    if (commodityID == currentCommodityID)
                    {
                        selectedIndex = i;
                    }

                    i++;
                }
                // Setting SelectedIndex raises comboBoxCommodity_SelectedIndexChanged, which
                // returns early during Load. The key is therefore copied and BindQty called here
                // instead. For example, a preset ID that is not in the collection ends up as the
                // first item's key.
                cboCommodity.SelectedIndex = selectedIndex;
                this.currentCommodityID = ((CBListItemVO)cboCommodity.SelectedItem).Key;
                BindQty();
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("绑定商品出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 绑定交易数量
        /// </summary>
        private void BindQty()
        {
            try
            {
                string buySell = currentBuySell;
                decimal qtyMinValueLocal = 0;
                long qtyMaxValueLocal = 0;
                if (closeCommodityInfoList != null)
                {
                    if (this.closeCommodityInfoList.ContainsKey(currentCommodityID))
                    {
                        // The maximum comes from the close-info entry for the current commodity,
                        // by direction. A commodity with no entry, or a direction that is neither
                        // Buy nor Sell, leaves both bounds at 0.
                        if (buySell == EBuySell.Buy.ToString("d"))
                        {
                            qtyMaxValueLocal = ConvertType.StrToLong(this.closeCommodityInfoList[currentCommodityID].CloseMaxBuyQty.ToString());
                        }
                        else if (buySell == EBuySell.Sell.ToString("d"))
                        {
                            qtyMaxValueLocal = ConvertType.StrToLong(this.closeCommodityInfoList[currentCommodityID].CloseMaxSellQty.ToString());
                        }
                        // The minimum is 1 only when something can be closed. CloseMaxSellQty 30
                        // with Sell gives 1-30, while 0 gives 0-0.
                        if (qtyMaxValueLocal > 0)
                        {
                            qtyMinValueLocal = 1;
                        }
                    }
                }
                qtyMaxValue = qtyMaxValueLocal;
                qtyMinValue = qtyMinValueLocal;
                // Defaults to the full maximum. A value above the spinner's Maximum of 1000000000
                // would throw here and be logged.
                this.nudUpDownQty.Value = qtyMaxValue;
                // The resource format string is filled with the minimum then the maximum.
                labelQtyScope.Text = string.Format(ReaderResourceObject.GetResourceString("FillRangeBetween"), qtyMinValue, qtyMaxValue);
                // A non-zero MaxCloseQty replaces the default. With maximum 30 and MaxCloseQty 5
                // the spinner shows 5 while the range stays 1-30.
                if (this.MaxCloseQty != 0)
                {
                    this.nudUpDownQty.Value = this.MaxCloseQty;
                }
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("绑定交易数量出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 绑定客户点差
        /// </summary>
        private void BindCustomerDianCha()
        {
            try
            {
                Dictionary<string, CommodityCollectionVO> commodityCollection = (Dictionary<string, CommodityCollectionVO>)ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (commodityCollection == null || commodityCollection.Count == 0)
                { return; }
                // Indexes the commodity directly. An unknown currentCommodityID throws
                // KeyNotFoundException, which is logged, and the previous range is kept.
                this.dianChaMaxValue = ConvertType.StrToDecimal(commodityCollection[currentCommodityID].UserReactMaxDotDiff.ToString());
                this.dianChaMinValue = ConvertType.StrToDecimal(commodityCollection[currentCommodityID].UserReactMinDotDiff.ToString());
                // The default spinner value comes from UserReactDefaultDotDiff, converted through
                // its string form.
                this.nudUpDownDianCha.Value = ConvertType.StrToDecimal(commodityCollection[currentCommodityID].UserReactDefaultDotDiff.ToString());
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("绑定客户点差出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 绑定有效期
        /// </summary>
        private void BindValidTime()
        {
            try
            {
                Dictionary<string, CommodityCollectionVO> commodityCollection = (Dictionary<string, CommodityCollectionVO>)ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (commodityCollection == null || commodityCollection.Count == 0)
                { return; }
                long maxValidDays = commodityCollection[currentCommodityID].MaxValidDays;
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("绑定有效期限出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 绑定特别会员
        /// </summary>
        private void BindEspecialMember()
        {
            try
            {
                this.cboTrader.Clear();
                // With a seat ID, the trader box shows the EspecialMemberID of the matching entry
                // in the all-members table, or the trimmed seat ID itself when there is no match.
                if (this.otherID.Trim().Length > 0)
                {
                    string otherID = this.otherID.Trim();
                    string especialMemberName = string.Empty;
                    Hashtable especialMemberCollection = (Hashtable)AllEspecialMemberCollectionHandle.GetAllEspecialMemberCollection();
                    if (especialMemberCollection != null && especialMemberCollection.ContainsKey(otherID))
                    {
                        especialMemberName = ((EspecialMemberCollectionVO)especialMemberCollection[otherID]).EspecialMemberID;
                    }
                    else
                    {
                        especialMemberName = otherID;
                    }
                    cboTrader.Text = especialMemberName;
                }
                else
                {
                    // Without a seat ID, the loop overwrites the text on each pass, so the last
                    // list entry's EspecialMemberID remains.
                    List<EspecialMemberCollectionVO> especialMemberCollection = (List<EspecialMemberCollectionVO>)ReactService.Handle.EspecialMemberCollectionHandle.GetEspecialMemberCollection();
                    if (especialMemberCollection == null || especialMemberCollection.Count == 0)
                    { return; }
                    foreach (EspecialMemberCollectionVO especialMemberCollectionVO in especialMemberCollection)
                    {
                        string especialMemberName = especialMemberCollectionVO.EspecialMemberID;
                        cboTrader.Text = especialMemberName;
                    }
                }
                // Only identity type 1 sees the trader row. Others have it hidden, but cboTrader's
                // text is still sent as TradeTargerID.
                if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == 1)
                {
                    cboTrader.Visible = true;
                    labelTrader.Visible = true;
                }
                else
                {
                    cboTrader.Visible = false;
                    labelTrader.Visible = false;
                }
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("绑定客交易对手出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 绑定成交明细
        /// </summary>
        private void BindTradeDetail()
        {
            // The detail row shows, and commodity and direction lock, whenever either holding flag
            // is set. SetSpecificOrder repeats these same assignments after filling the detail
            // text.
            labDetail.Visible = this.isCloseAppointHolding || this.IsCloseFromTotalHolding;
            txtDetails.Visible = this.isCloseAppointHolding || this.IsCloseFromTotalHolding;
            cboCommodity.Enabled = !this.isCloseAppointHolding && !this.IsCloseFromTotalHolding;
            rdoButtonBuy.Enabled = !this.isCloseAppointHolding && !this.IsCloseFromTotalHolding;
            rdoButtonSell.Enabled = !this.isCloseAppointHolding && !this.IsCloseFromTotalHolding;
            // With Limit and a specific holding the quantity cannot be edited.
            // comboBoxTradeType_SelectedIndexChanged later enables it only for Market.
            if (this.CloseTradeType == ETradeType.Limit)
            {
                this.nudUpDownQty.Enabled = !this.IsCloseAppointHolding;
            }
        }
        /// <summary>
        /// Loads the FSJC range from the commodity's single min and max hold quantities and starts
        /// the spinner at the minimum; a range of 1-100 starts at 1.
        /// </summary>
        private void BindFSJCQty()
        {
            try
            {
                Dictionary<string, CommodityCollectionVO> commodityCollection = (Dictionary<string, CommodityCollectionVO>)ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (commodityCollection == null || commodityCollection.Count == 0)
                { return; }
                this.fSJCMaxValue = ConvertType.StrToDecimal(commodityCollection[currentCommodityID].SingleMaxHoldQty.ToString());
                this.fSJCMinValue = ConvertType.StrToDecimal(commodityCollection[currentCommodityID].SingleMinHoldQty.ToString());
                this.nudUpDownFSJC.Value = fSJCMinValue;
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("绑定反手建仓交易数量出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 绑定行情
        /// </summary>
        private void BindTextBoxHQ(object o)
        {
            try
            {
                // Re-entry gate: a call that finds the flag cleared returns without touching the
                // boxes. The finally block below runs on every exit, including this return.
                if (!refreshGNFlag)
                {
                    return;
                }
                refreshGNFlag = false;

                // Direction and commodity are read once, so the whole refresh uses one consistent
                // pair.
                string buySell = currentBuySell;
                string commodityID = currentCommodityID;
                // The quote source depends on identity: Firm reads CommDataCollection, Member
                // reads the member collection, and any other identity leaves the boxes unchanged.
                EIdentity userIdentityType = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                if (userIdentityType == EIdentity.Firm)
                {
                    Dictionary<string, CommDataCollectionVO> commDataCollection =
                        (Dictionary<string, CommDataCollectionVO>)ReactService.Handle.CommDataCollectionHandle.GetCommDataCollection();
                    if (commDataCollection == null)
                    {
                        // With no quote collection yet, the gate is reopened and the boxes keep
                        // their text.
                        refreshGNFlag = true;
                        return;
                    }
                    if ((buySell == EBuySell.Buy.ToString("d") || buySell == EBuySell.Sell.ToString("d")) &&
                        commDataCollection.ContainsKey(commodityID))
                    {
                        Dictionary<string, CommodityCollectionVO> commodityCollection = ((Dictionary<string, CommodityCollectionVO>)ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection());
                        if (commodityCollection != null && commodityCollection.ContainsKey(commodityID))
                        {
                            CommodityCollectionVO commodityCollectionVO = commodityCollection[commodityID];
                            if (commodityCollectionVO != null)
                            {
                                // All prices in this refresh use the decimal places derived from
                                // the commodity. With 2 places the format string is "f2", so
                                // 100.456 shows as 100.46.
                                int decimalPlaces = BizController.GetMinSpreadPriceCount(commodityCollectionVO);
                                CommDataCollectionVO CommDataCollectionVO = commDataCollection[commodityID];
                                //买平
                                if (buySell == EBuySell.Buy.ToString("d"))
                                {
                                    txtBoxXHQ.BackColor = SysColors.BuyButtonBackColor;
                                    txtBoxSHQ.BackColor = SysColors.BuyButtonBackColor;
                                    // Both price boxes show the same quote. txtBoxSHQ's text is
                                    // what the market request later parses as OrderPrice.
                                    SetTextSHQCallback(CommDataCollectionVO.BuyPrice.ToString(string.Format("f{0}", decimalPlaces.ToString())));
                                    SetTextXHQCallback(CommDataCollectionVO.BuyPrice.ToString(string.Format("f{0}", decimalPlaces.ToString())));
                                    // On the Buy side the ZS reference lies above the quote and
                                    // the ZY reference below it. BuyPrice 100.5,
                                    // StopLossOrderDotDiff 10, StopProfitOrderDotDiff 5 and
                                    // PriceMinChange 0.1 give 101.5 and 100.0.
                                    double stopLoss = (CommDataCollectionVO.BuyPrice + commodityCollectionVO.StopLossOrderDotDiff * commodityCollectionVO.PriceMinChange);
                                    double stopProfit = (CommDataCollectionVO.BuyPrice - commodityCollectionVO.StopProfitOrderDotDiff * commodityCollectionVO.PriceMinChange);
                                    SetTextXZSCallback(stopLoss.ToString(string.Format("f{0}", decimalPlaces.ToString())));
                                    SetTextXZYCallback(stopProfit.ToString(string.Format("f{0}", decimalPlaces.ToString())));
                                }
                                else if (buySell == EBuySell.Sell.ToString("d"))//卖平
                                {
                                    txtBoxXHQ.BackColor = SysColors.SellButtonBackColor;
                                    txtBoxSHQ.BackColor = SysColors.SellButtonBackColor;
                                    SetTextSHQCallback(CommDataCollectionVO.SellPrice.ToString(string.Format("f{0}", decimalPlaces.ToString())));
                                    SetTextXHQCallback(CommDataCollectionVO.SellPrice.ToString(string.Format("f{0}", decimalPlaces.ToString())));
                                    // Mirror of the Buy case. SellPrice 100.5 with the same
                                    // settings gives a ZS reference of 99.5 and a ZY reference of
                                    // 101.0.
                                    double stopLoss = (CommDataCollectionVO.SellPrice - commodityCollectionVO.StopLossOrderDotDiff * commodityCollectionVO.PriceMinChange);
                                    double stopProfit = (CommDataCollectionVO.SellPrice + commodityCollectionVO.StopProfitOrderDotDiff * commodityCollectionVO.PriceMinChange);
                                    SetTextXZSCallback(stopLoss.ToString(string.Format("f{0}", decimalPlaces.ToString())));
                                    SetTextXZYCallback(stopProfit.ToString(string.Format("f{0}", decimalPlaces.ToString())));
                                }
                            }
                        }
                    }
                }
                else if (userIdentityType == EIdentity.Member)
                {
                    // The Member branch repeats the Firm logic against CommDataMemberCollectionVO,
                    // including the same tick-based reference prices.
                    Dictionary<string, CommDataMemberCollectionVO> memberCommDataCollection = (Dictionary<string, CommDataMemberCollectionVO>)ReactService.Handle.MemberCommDataColletionHandle.GetCommDataMemberCollection();
                    if (memberCommDataCollection == null)
                    {
                        refreshGNFlag = true;
                        return;
                    }
                    if (buySell == EBuySell.Buy.ToString("d") || buySell == EBuySell.Sell.ToString("d"))
                    {
                        if (memberCommDataCollection.ContainsKey(commodityID))
                        {
                            Dictionary<string, CommodityCollectionVO> commodityCollection = ((Dictionary<string, CommodityCollectionVO>)ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection());
                            if (commodityCollection != null && commodityCollection.ContainsKey(commodityID))
                            {
                                CommodityCollectionVO commodityCollectionVO = commodityCollection[commodityID];
                                if (commodityCollectionVO != null)
                                {
                                    int decimalPlaces = BizController.GetMinSpreadPriceCount(commodityCollectionVO);
                                    CommDataMemberCollectionVO memberCommDataCollectionVO = memberCommDataCollection[commodityID];
                                    //买平
                                    if (buySell == EBuySell.Buy.ToString("d"))
                                    {
                                        txtBoxXHQ.BackColor = SysColors.BuyButtonBackColor;
                                        txtBoxSHQ.BackColor = SysColors.BuyButtonBackColor;
                                        SetTextSHQCallback(memberCommDataCollectionVO.BuyPrice.ToString(string.Format("f{0}", decimalPlaces.ToString())));
                                        SetTextXHQCallback(memberCommDataCollectionVO.BuyPrice.ToString(string.Format("f{0}", decimalPlaces.ToString())));
                                        double stopLoss = (memberCommDataCollectionVO.BuyPrice + commodityCollectionVO.StopLossOrderDotDiff * commodityCollectionVO.PriceMinChange);
                                        double stopProfit = (memberCommDataCollectionVO.BuyPrice - commodityCollectionVO.StopProfitOrderDotDiff * commodityCollectionVO.PriceMinChange);
                                        SetTextXZSCallback(stopLoss.ToString(string.Format("f{0}", decimalPlaces.ToString())));
                                        SetTextXZYCallback(stopProfit.ToString(string.Format("f{0}", decimalPlaces.ToString())));
                                    }
                                    else if (buySell == EBuySell.Sell.ToString("d"))//卖平
                                    {
                                        txtBoxXHQ.BackColor = SysColors.SellButtonBackColor;
                                        txtBoxSHQ.BackColor = SysColors.SellButtonBackColor;
                                        SetTextSHQCallback(memberCommDataCollectionVO.SellPrice.ToString(string.Format("f{0}", decimalPlaces.ToString())));
                                        SetTextXHQCallback(memberCommDataCollectionVO.SellPrice.ToString(string.Format("f{0}", decimalPlaces.ToString())));
                                        double stopLoss = (memberCommDataCollectionVO.SellPrice - commodityCollectionVO.StopLossOrderDotDiff * commodityCollectionVO.PriceMinChange);
                                        double stopProfit = (memberCommDataCollectionVO.SellPrice + commodityCollectionVO.StopProfitOrderDotDiff * commodityCollectionVO.PriceMinChange);
                                        SetTextXZSCallback(stopLoss.ToString(string.Format("f{0}", decimalPlaces.ToString())));
                                        SetTextXZYCallback(stopProfit.ToString(string.Format("f{0}", decimalPlaces.ToString())));
                                    }
                                }
                            }
                        }
                    }
                }
                refreshGNFlag = true;
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("绑定行情出错，错误原因：" + ex.Message);
            }
            finally
            {
                // Runs after the normal path, the early returns and a logged exception, so a
                // refresh never leaves the gate closed.
                refreshGNFlag = true;
            }
        }

        /// <summary>
        /// Marshals the text write to the UI thread through mainForm's SynchronizationContext. Send
        /// waits until SetTextSHQ has run, so the four box updates apply in order.
        /// </summary>
        private void SetTextSHQCallback(object o)
        {
            SendOrPostCallback textBoxCallback = new SendOrPostCallback(SetTextSHQ);
            mainForm.synchronizationContest.Send(textBoxCallback, o);
        }
        /// <summary>
        /// Runs on the UI context and writes the already formatted price.
        /// </summary>
        private void SetTextSHQ(object o)
        {
            txtBoxSHQ.Text = o.ToString();
        }
        /// <summary>
        /// Same marshalling pattern for txtBoxXHQ.
        /// </summary>
        private void SetTextXHQCallback(object o)
        {
            SendOrPostCallback textBoxCallback = new SendOrPostCallback(SetTextXHQ);
            mainForm.synchronizationContest.Send(textBoxCallback, o);
        }
        private void SetTextXHQ(object o)
        {
            this.txtBoxXHQ.Text = o.ToString();
        }

        /// <summary>
        /// Same marshalling pattern for the ZS reference box.
        /// </summary>
        private void SetTextXZSCallback(object o)
        {
            SendOrPostCallback textBoxCallback = new SendOrPostCallback(SetTextXZS);
            mainForm.synchronizationContest.Send(textBoxCallback, o);
        }
        private void SetTextXZS(object o)
        {
            // The null check guards a write that can arrive from a refresh while the form is being
            // torn down.
            if (txtBoxZS != null)
            {
                this.txtBoxZS.Text = o.ToString();
            }
        }
        /// <summary>
        /// Same marshalling pattern for the ZY reference box, which OrderXCheckData later reads.
        /// </summary>
        private void SetTextXZYCallback(object o)
        {
            SendOrPostCallback textBoxCallback = new SendOrPostCallback(SetTextXZY);
            mainForm.synchronizationContest.Send(textBoxCallback, o);
        }
        private void SetTextXZY(object o)
        {
            this.txtBoxZY.Text = o.ToString();
        }
        #endregion

        #region 设置控件值
        /// <summary>
        /// 设置控件值
        /// </summary>
        private void SetControlValue()
        {
            // SetComboBoxTradeType comes first because SetGroupBox reads the selected item.
            // SetSpecificOrder precedes SetBuySell because it may flip currentBuySell, which
            // SetBuySell puts on the radio buttons and SetZSZYSign reads back.
            SetComboBoxTradeType();//设置交易类型
            SetGroupBox();//设置Group
            SetSpecificOrder();//设置指定单号
            SetBuySell();//设置买卖
            SetZSZY();//设置止损止盈
            SetZSZYSign();//设置止损止盈符号
        }

        /// <summary>
        /// 设置下单类型
        /// </summary>
        private void SetComboBoxTradeType()
        {
            // Turns the enum value into a list position by subtracting one, so value 1 selects
            // index 0. That position must exist in the list BindTradeType built, otherwise the
            // assignment throws out of Load.
            cboTradeType.SelectedIndex = (int)this.closeTradeType - 1;
        }

        /// <summary>
        /// 设置GroupBox显示
        /// </summary>
        private void SetGroupBox()
        {
            // Shows exactly one of pnlS (Market) and pnlX (Limit) and disables the hidden one so
            // its controls cannot take focus. Any other type leaves both as they were.
            string tradeType = ((CBListItemVO)cboTradeType.SelectedItem).Key;
            if (tradeType == ETradeType.Market.ToString("d"))
            {
                pnlS.Visible = true;
                pnlS.Enabled = true;
                pnlX.Visible = false;
                pnlX.Enabled = false;
            }
            else if (tradeType == ETradeType.Limit.ToString("d"))
            {
                pnlS.Visible = false;
                pnlS.Enabled = false;
                pnlX.Visible = true;
                pnlX.Enabled = true;
            }
        }

        /// <summary>
        /// 设置指定单号平仓
        /// </summary>
        private void SetSpecificOrder()
        {
            try
            {
                // The close direction is the opposite of the holding's OriginBuySell: a Buy
                // holding is closed with Sell, and a Sell holding with Buy.
                if (this.IsCloseAppointHolding)
                {
                    if (this.CloseCommodityInfoList != null && this.CloseCommodityInfoList.ContainsKey(currentCommodityID))
                    {
                        CloseCommodityInfoVO closeCommodityInfo = this.CloseCommodityInfoList[currentCommodityID];
                        if (closeCommodityInfo.OriginBuySell == EBuySell.Buy.ToString("d"))
                        {
                            currentBuySell = EBuySell.Sell.ToString("d");
                        }
                        else if (closeCommodityInfo.OriginBuySell == EBuySell.Sell.ToString("d"))
                        {
                            currentBuySell = EBuySell.Buy.ToString("d");
                        }
                        Dictionary<string, CommodityCollectionVO> commodityCollection = ((Dictionary<string, CommodityCollectionVO>)ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection());
                        if (commodityCollection != null && commodityCollection.ContainsKey(currentCommodityID))
                        {
                            // The detail text is the holding ID, the direction name from the
                            // resource "BUYSELL" plus the direction number, and the commodity
                            // name, separated by spaces.
                            string textDetail = string.Format("{0} {1} {2}", closeCommodityInfo.HoldingID.ToString(),
                                                              ReaderResourceObject.GetResourceString(
                                                              string.Format("BUYSELL{0}", ConvertType.StrToInt(currentBuySell))),
                                                              commodityCollection[currentCommodityID].CommodityName);
                            txtDetails.Text = textDetail;
                        }
                    }
                }
                else if (this.IsCloseFromTotalHolding)
                {
                    if (this.CloseCommodityInfoList != null && this.CloseCommodityInfoList.ContainsKey(currentCommodityID))
                    {
                        CloseCommodityInfoVO closeCommodityInfo = this.CloseCommodityInfoList[currentCommodityID];
                        if (closeCommodityInfo.OriginBuySell == EBuySell.Buy.ToString("d"))
                        {
                            currentBuySell = EBuySell.Sell.ToString("d");
                        }
                        else if (closeCommodityInfo.OriginBuySell == EBuySell.Sell.ToString("d"))
                        {
                            currentBuySell = EBuySell.Buy.ToString("d");
                        }
                        Dictionary<string, CommodityCollectionVO> commodityCollection = ((Dictionary<string, CommodityCollectionVO>)ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection());

                        if (commodityCollection != null && commodityCollection.ContainsKey(currentCommodityID))
                        {
                            // For a total-holding close the detail omits the holding ID and shows
                            // only the direction and the commodity name.
                            string textDetail = string.Format("{0} {1} ",
                                                              ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", ConvertType.StrToInt(currentBuySell))), commodityCollection[currentCommodityID].CommodityName);
                            txtDetails.Text = textDetail;
                        }
                    }
                }
                rdoButtonBuy.Enabled = !this.isCloseAppointHolding && !this.IsCloseFromTotalHolding;
                rdoButtonSell.Enabled = !this.isCloseAppointHolding && !this.IsCloseFromTotalHolding;
                cboCommodity.Enabled = !this.isCloseAppointHolding && !this.IsCloseFromTotalHolding;
                labDetail.Visible = this.isCloseAppointHolding || this.IsCloseFromTotalHolding;
                txtDetails.Visible = this.isCloseAppointHolding || this.IsCloseFromTotalHolding;
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("设定指定单号平仓出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 设置买卖
        /// </summary>
        private void SetBuySell()
        {
            // Checks the radio button that matches currentBuySell. txtBoxSHQ's color is set in
            // both blocks, so the second block decides it: the Sell color for Sell, the Buy color
            // for anything else.
            if (currentBuySell == EBuySell.Buy.ToString("d"))
            {
                rdoButtonBuy.Checked = true;
                txtBoxSHQ.BackColor = SysColors.BuyButtonBackColor;
            }
            else
            {
                rdoButtonBuy.Checked = false;
                txtBoxSHQ.BackColor = SysColors.SellButtonBackColor;
            }
            if (currentBuySell == EBuySell.Sell.ToString("d"))
            {
                rdoButtonSell.Checked = true;
                txtBoxSHQ.BackColor = SysColors.SellButtonBackColor;
            }
            else
            {
                rdoButtonSell.Checked = false;
                txtBoxSHQ.BackColor = SysColors.BuyButtonBackColor;
            }
        }
        /// <summary>
        /// 设置止损止盈单位
        /// </summary>
        private void SetZSZY()
        {
            try
            {
                Dictionary<string, CommodityCollectionVO> commodityCollection = (Dictionary<string, CommodityCollectionVO>)ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (commodityCollection != null && commodityCollection.ContainsKey(currentCommodityID))
                {
                    CommodityCollectionVO commodityCollectionVO = commodityCollection[currentCommodityID];
                    if (commodityCollectionVO != null)
                    {
                        decimal priceMinChange = ConvertType.StrToDecimal(commodityCollectionVO.PriceMinChange.ToString());
                        int decimalPlaces = BizController.GetMinSpreadPriceCount(commodityCollectionVO);
                        // Both spinners step by one price tick and show the commodity's decimal
                        // places; a PriceMinChange of 0.01 gives an increment of 0.01.
                        nudUpDownZS.Increment = priceMinChange;
                        nudUpDownZY.Increment = priceMinChange;

                        nudUpDownZS.DecimalPlaces = decimalPlaces;
                        nudUpDownZY.DecimalPlaces = decimalPlaces;
                    }
                }
                // For a specific holding, the spinners start from the holding's existing ZS and
                // ZY, assigned through Text.
                if (this.IsCloseAppointHolding)
                {
                    if (this.CloseCommodityInfoList != null && this.CloseCommodityInfoList.ContainsKey(currentCommodityID))
                    {
                        CloseCommodityInfoVO closeCommodityInfo = this.CloseCommodityInfoList[currentCommodityID];
                        nudUpDownZS.Text = closeCommodityInfo.ZS.ToString();
                        nudUpDownZY.Text = closeCommodityInfo.ZY.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("设定止损止盈出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 设置止损止盈符号
        /// </summary>
        public void SetZSZYSign()
        {
            // Label texts come from resources AlertCondition7 and AlertCondition9, swapped by
            // direction. OrderXCheckData reads these texts back to choose its comparison.
            if (rdoButtonBuy.Checked)
            {
                labelZS.Text = ReaderResourceObject.GetResourceString("AlertCondition7");
                labelZY.Text = ReaderResourceObject.GetResourceString("AlertCondition9");
            }
            else if (rdoButtonSell.Checked)
            {
                labelZS.Text = ReaderResourceObject.GetResourceString("AlertCondition9");
                labelZY.Text = ReaderResourceObject.GetResourceString("AlertCondition7");
            }
        }
        #endregion

        #region 状态栏文本处理
        /// <summary>
        /// 获取买卖方向
        /// </summary>
        /// <returns></returns>
        private string GetBuySell()
        {
            // Returns the checked direction as an EBuySell numeric string, or an empty string when
            // neither button is checked.
            string buySell = string.Empty;
            if (rdoButtonBuy.Checked)
            {
                buySell = EBuySell.Buy.ToString("d");
            }
            else if (rdoButtonSell.Checked)
            {
                buySell = EBuySell.Sell.ToString("d");
            }

            return buySell;
        }

        /// <summary>
        /// 设置状态栏信息
        /// </summary>
        /// <param name="msg">信息</param>
        private void SetStatusInfo(string msg)
        {
            // The FailShowDialog setting chooses how errors are reported: a modal error box, or
            // the status strip text.
            if (ReactSetInfo.FailShowDialog)
            {
                MyMessageBox dialog = new MyMessageBox(msg, ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                dialog.ShowDialog();
            }
            else
            {
                ShowLableInfo(msg);
            }
        }

        /// <summary>
        /// Always writes to the status strip, regardless of FailShowDialog; used for range hints
        /// and failed results.
        /// </summary>
        private void ShowLableInfo(string msg)
        {
            toolStripStatusLabel1.Text = msg;
        }

        /// <summary>
        /// Always shows a modal error box, regardless of FailShowDialog.
        /// </summary>
        private void ShowStatusInfo(string msg)
        {
            MyMessageBox dialog = new MyMessageBox(msg, ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
            dialog.ShowDialog();
        }

        /// <summary>
        /// 重置状态栏信息
        /// </summary>
        private void ResetStatusInfo()
        {
            // Clears the hint when a spinner loses focus or the trade type changes.
            toolStripStatusLabel1.Text = "";
        }
        #endregion

        #region 界面事件
        /// <summary>
        /// Fills in the computed maximum. With a range of 0-0 this sets 0, which submit then
        /// rejects.
        /// </summary>
        private void btnMax_Click(object sender, EventArgs e)
        {
            this.nudUpDownQty.Value = ConvertType.StrToDecimal(qtyMaxValue.ToString());
        }


        /// <summary>
        /// 下单类型下拉框SelectedIndex事件
        /// </summary>
        private void comboBoxTradeType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Ignores the selection made during Load.
                if (isFormFirstLoad)
                {
                    return;
                }
                // Switches panels first. For Limit, SetZSZY loads the tick size and any holding
                // presets before both spinners are zeroed.
                SetGroupBox();
                string tradeType = ((CBListItemVO)((ComboBox)sender).SelectedItem).Key;
                if (tradeType == ETradeType.Limit.ToString("d"))
                {
                    SetZSZY();
                }
                // Zeroing raises ValueChanged when the value actually changes. That handler
                // replaces a zero with the reference price from txtBoxZS or txtBoxZY when the box
                // has text, so the spinners normally end at the reference prices.
                nudUpDownZS.Value = 0;
                nudUpDownZY.Value = 0;
                // Recomputes the range and resets the quantity, which discards any value typed
                // before the switch.
                BindQty();
                // For a specific holding the quantity can be edited only under Market.
                if (this.IsCloseAppointHolding)
                {
                    nudUpDownQty.Enabled = (tradeType == ETradeType.Market.ToString("d"));
                }
                ResetStatusInfo();
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("交易类型SelectedIndex事件出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 商品下拉框SelectedIndex事件
        /// </summary>
        private void comboBoxCommodity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (isFormFirstLoad)
                {
                    return;
                }
                // Rebinds everything that depends on the commodity: quantity range, quotes (the
                // non-null argument is ignored), tick size, ZS/ZY spinners, FSJC range and DianCha
                // range.
                ComboBox comboBox = (ComboBox)sender;
                currentCommodityID = ((CBListItemVO)comboBox.SelectedItem).Key;
                BindQty();
                BindTextBoxHQ(new object());

                Dictionary<string, CommodityCollectionVO> commodityCollection = (Dictionary<string, CommodityCollectionVO>)ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
                if (commodityCollection != null && commodityCollection.ContainsKey(currentCommodityID))
                {
                    CommodityCollectionVO commodityCollectionVO = commodityCollection[currentCommodityID];
                    if (commodityCollectionVO != null)
                    {
                        decimal priceMinChange = ConvertType.StrToDecimal(commodityCollectionVO.PriceMinChange.ToString());
                        int decimalPlaces = BizController.GetMinSpreadPriceCount(commodityCollectionVO);
                        nudUpDownZS.Increment = priceMinChange;
                        nudUpDownZY.Increment = priceMinChange;

                        nudUpDownZS.DecimalPlaces = decimalPlaces;
                        nudUpDownZY.DecimalPlaces = decimalPlaces;
                    }
                }
                // As in the trade-type handler, zeroing may pull the reference prices back in
                // through ValueChanged.
                nudUpDownZS.Value = 0;
                nudUpDownZY.Value = 0;
                // SetZSZY repeats the tick setup above and, for a specific holding, reloads its
                // preset values after the zeroing.
                SetZSZY();
                BindFSJCQty();
                BindCustomerDianCha();
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("商品SelectedIndex事件出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 买单选按钮选中事件
        /// </summary>
        private void radioButtonBuy_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isFormFirstLoad)
                {
                    return;
                }
                // A direction change fires both radio handlers, one for the button being unchecked
                // and one for the button being checked, so BindQty and the quote refresh run
                // twice. Only the handler whose button became checked updates the label texts.
                currentBuySell = GetBuySell();
                BindQty();
                BindTextBoxHQ(new object());

                if (rdoButtonBuy.Checked)
                {
                    labelZS.Text = ReaderResourceObject.GetResourceString("AlertCondition7");
                    labelZY.Text = ReaderResourceObject.GetResourceString("AlertCondition9");
                }
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("买单选按钮选中事件出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 卖单选按钮选中事件
        /// </summary>
        private void radioButtonSell_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isFormFirstLoad)
                {
                    return;
                }
                // Reads the direction from the buttons rather than from sender, so either handler
                // computes the same value.
                currentBuySell = GetBuySell();
                BindQty();
                BindTextBoxHQ(new object());

                if (rdoButtonSell.Checked)
                {
                    labelZS.Text = ReaderResourceObject.GetResourceString("AlertCondition9");
                    labelZY.Text = ReaderResourceObject.GetResourceString("AlertCondition7");
                }
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("卖单选按钮选中事件出错，错误原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 交易数量numericUpDown选中事件
        /// </summary>
        private void numericUpDownQty_Enter(object sender, EventArgs e)
        {
            // Selects the whole text (100 characters covers any value) and shows the allowed
            // range, formatted without decimals, in the status strip.
            nudUpDownQty.Select(0, 100);
            ShowLableInfo(string.Format(ReaderResourceObject.GetResourceString("ReminderCloseCountRange"), qtyMinValue.ToString("f0"), qtyMaxValue.ToString("f0")));
        }

        /// <summary>
        /// Clears the range hint when focus leaves the quantity spinner.
        /// </summary>
        private void numericUpDownQty_Leave(object sender, EventArgs e)
        {
            ResetStatusInfo();
        }

        /// <summary>
        /// 允许点差复选框选中事件
        /// </summary>
        private void checkBoxDianCha_CheckedChanged(object sender, EventArgs e)
        {
            // The spinner follows the check box and gets focus with its text selected, ready for
            // typing.
            this.nudUpDownDianCha.Enabled = this.chkBoxDianCha.Checked;
            nudUpDownDianCha.Focus();
            nudUpDownDianCha.Select(0, 100);

        }

        /// <summary>
        /// 反手建仓复选框选中事件
        /// </summary>
        private void checkBoxFSJC_CheckedChanged(object sender, EventArgs e)
        {
            this.nudUpDownFSJC.Enabled = this.chkBoxFSJC.Checked;
            // The trader box's enabled state follows the FSJC option.
            this.cboTrader.Enabled = this.chkBoxFSJC.Checked;
            nudUpDownFSJC.Focus();
            nudUpDownFSJC.Select(0, 100);
        }

        /// <summary>
        /// Shows the DianCha range from BindCustomerDianCha, formatted without decimals.
        /// </summary>
        private void numericUpDownDianCha_Enter(object sender, EventArgs e)
        {
            nudUpDownDianCha.Select(0, 100);
            ShowLableInfo(string.Format(ReaderResourceObject.GetResourceString("ReminderDianChanRangeBetween"), dianChaMinValue.ToString("f0"), dianChaMaxValue.ToString("f0")));
        }

        private void numericUpDownDianCha_Leave(object sender, EventArgs e)
        {
            ResetStatusInfo();
        }

        /// <summary>
        /// Shows the FSJC range from BindFSJCQty, formatted without decimals.
        /// </summary>
        private void numericUpDownFSJC_Enter(object sender, EventArgs e)
        {
            nudUpDownFSJC.Select(0, 100);
            ShowLableInfo(string.Format(ReaderResourceObject.GetResourceString("ReminderFSJCRange"), fSJCMinValue.ToString("f0"), fSJCMaxValue.ToString("f0")));
        }

        private void numericUpDownFSJC_Leave(object sender, EventArgs e)
        {
            ResetStatusInfo();
        }
        /// <summary>
        /// 止损复选框选中事件
        /// </summary>
        private void checkBoxZS_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling also moves focus to the spinner; the ValueChanged handler below may then
            // seed it from the reference price.
            nudUpDownZS.Enabled = checkBoxZS.Checked;
            nudUpDownZS.Focus();
        }
        /// <summary>
        /// 止盈复选框选中事件
        /// </summary>
        private void checkBoxZY_CheckedChanged(object sender, EventArgs e)
        {
            nudUpDownZY.Enabled = checkBoxZY.Checked;
            nudUpDownZY.Focus();
        }

        /// <summary>
        /// Seeds the ZS spinner from its reference price. When the value is 0 or exactly one tick,
        /// it is replaced by txtBoxZS's value.
        /// </summary>
        private void numericUpDownZS_ValueChanged(object sender, EventArgs e)
        {
            Dictionary<string, CommodityCollectionVO> commodityCollection = (Dictionary<string, CommodityCollectionVO>)ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
            if (commodityCollection != null && commodityCollection.ContainsKey(currentCommodityID))
            {
                CommodityCollectionVO commodityCollectionVO = commodityCollection[currentCommodityID];
                if (commodityCollectionVO != null)
                {
                    decimal priceMinChange = ConvertType.StrToDecimal(commodityCollectionVO.PriceMinChange.ToString());
                    // With tick 0.1 and reference 101.5, spinning up from 0 gives 0.1, which
                    // equals the tick and becomes 101.5. That assignment raises this event again,
                    // but 101.5 matches neither case, so it stops.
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
        /// Same seeding rule for the ZY spinner, using txtBoxZY as the reference.
        /// </summary>
        private void numericUpDownZY_ValueChanged(object sender, EventArgs e)
        {
            Dictionary<string, CommodityCollectionVO> commodityCollection = (Dictionary<string, CommodityCollectionVO>)ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
            if (commodityCollection != null && commodityCollection.ContainsKey(currentCommodityID))
            {
                CommodityCollectionVO commodityCollectionVO = commodityCollection[currentCommodityID];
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
        #endregion

        #region 按钮事件
        /// <summary>
        /// 取消下单按钮事件
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Unsubscribes before closing; the FormClosed handler repeats the removal harmlessly.
            // The false flag tells the caller nothing was submitted.
            mainForm.HQRefreshEvent -= new MainForm.HQRefreshCallBack(BindTextBoxHQ);
            isCloseButtonOKOrCancel = false;
            Close();

        }
        /// <summary>
        /// 关闭面板
        /// </summary>
        private void CloseOrder_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            // Escape reaches this handler before child controls because KeyPreview is set. It
            // behaves exactly like Cancel.
            if (keyCode == Keys.Escape)
            {
                mainForm.HQRefreshEvent -= new MainForm.HQRefreshCallBack(BindTextBoxHQ);
                isCloseButtonOKOrCancel = false;
                Close();
            }
        }
        #endregion

        #region 提交订单
        /// <summary>
        /// 提交下单按钮事件
        /// </summary>
        private void buttonSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Disables submit and cancel and closes the quote gate before validating. The
                // validation rejections below call SetSubmitControls(false) to undo this.
                SetSubmitControls(true);
                // Rejects an empty or zero spinner text before any trade-type-specific check.
                if (string.IsNullOrEmpty(nudUpDownQty.Text) || (ConvertType.StrToInt(nudUpDownQty.Text) == 0))
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("FillRightTradeCount"));
                    nudUpDownQty.Focus();
                    SetSubmitControls(false);
                    return;
                }

                string tradeType = ((CBListItemVO)cboTradeType.SelectedItem).Key;
                // DataCheckOn adds checks only for Market; Limit always passes it.
                if (!DataCheckOn(tradeType))
                {
                    SetSubmitControls(false);
                    return;
                }
                // Persists the confirm setting before dispatch, even if the user then cancels the
                // confirmation box.
                UpdateConfirmSet();

                // Dispatches on the selected item's key, the ETradeType numeric string.
                if (tradeType == ETradeType.Market.ToString("d"))
                {
                    SubmitOrderS();
                }
                else if (tradeType == ETradeType.Limit.ToString("d"))
                {
                    SubmitOrderX();
                }
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("提交出错，错误原因：：" + ex.Message);
            }
        }

        /// <summary>
        /// Writes the confirm choice to the per-user settings file only when it differs from
        /// ReactSetInfo.ShowDialog, updating the in-memory value first.
        /// </summary>
        private void UpdateConfirmSet()
        {
            try
            {
                if (this.chkBoxConfirm.Checked != ReactSetInfo.ShowDialog)
                {
                    ReactSetInfo.ShowDialog = this.chkBoxConfirm.Checked;

                    // The file name is the current user ID followed by "ReactTradeSet.ini"; the
                    // value goes under section "Set", key "ShowDialog".
                    IniFile iniFile = new IniFile(EnvironmentUtil.GetFullPath("ReactModule/Config/" + CommonMemoryData.GetInstance().CurUserID + "ReactTradeSet.ini"));
                    iniFile.IniWriteValue("Set", "ShowDialog", ReactSetInfo.ShowDialog.ToString());
                }
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("更新下单确认设置出错,错误原因为：" + ex.Message);
            }
        }

        /// <summary>
        /// Market pre-check: the direction must be permitted for the commodity, and the quantity
        /// must lie within the bound range.
        /// </summary>
        private bool OrderSCheckData()
        {
            bool result = true;
            string commodityID = ((CBListItemVO)cboCommodity.SelectedItem).Key;
            Dictionary<string, CommodityCollectionVO> commodityCollection = (Dictionary<string, CommodityCollectionVO>)ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
            if (commodityCollection != null && commodityCollection.ContainsKey(commodityID))
            {
                CommodityCollectionVO commodityCollectionVO = commodityCollection[commodityID];
                // BuyDispelAuth or SellDispelAuth must allow the chosen direction. A commodity
                // missing from the collection skips this check.
                if (GetBuySell() == EBuySell.Buy.ToString("d"))
                {
                    if (!commodityCollectionVO.BuyDispelAuth)
                    {
                        SetStatusInfo(ReaderResourceObject.GetResourceString("NOBuyDispelAuth"));
                        SetSubmitControls(false);
                        result = false;
                        return result;
                    }
                }
                else if (GetBuySell() == EBuySell.Sell.ToString("d"))
                {
                    if (!commodityCollectionVO.SellDispelAuth)
                    {
                        SetStatusInfo(ReaderResourceObject.GetResourceString("NOSellDispelAuth"));
                        SetSubmitControls(false);
                        result = false;
                        return result;
                    }
                }
            }
            
            long tradeQty = ConvertType.StrToLong(nudUpDownQty.Value.ToString());
            // Quantity must lie in 1 to qtyMaxValue. With a maximum of 30, both 31 and 0 are
            // rejected.
            if (tradeQty <= 0 || tradeQty > qtyMaxValue)
            {
                SetStatusInfo(ReaderResourceObject.GetResourceString("FillRightCloseCount") + string.Format(ReaderResourceObject.GetResourceString("CanCloseCountRange"), qtyMinValue.ToString("f0"), qtyMaxValue.ToString("f0")));
                ((NumericUpDown)nudUpDownQty).Focus();
                SetSubmitControls(false);
                result = false;
                return result;
            }

            return result;
        }
        /// <summary>
        /// 提交市价单
        /// </summary>
        private void SubmitOrderS()
        {
            try
            {
                if (!OrderSCheckData())
                {
                    return;
                }

                // Builds the request before confirmation, so the confirmation shows exactly what
                // will be sent.
                OrderSConditionVO orderSConditionVO = GetOrderRequestVOS();
                string maessge = string.Empty;
                // The confirmation text adds the FSJC quantity line only when chkBoxFSJC is
                // ticked.
                if (chkBoxConfirm.Checked)
                {
                    if (chkBoxFSJC.Checked)
                    {
                        maessge = string.Format("交易商品：{0}[{1}]\r\n商品价格：{2}   交易数量：{3}\r\n买卖方式：{4}{5}\r\n反手建仓数量：{6}\r\n确定下单吗？  ", orderSConditionVO.CommodityName, orderSConditionVO.CommodityID, orderSConditionVO.OrderPrice, orderSConditionVO.OrderQuantity,
                                                   ReaderResourceObject.GetResourceString(string.Format("OrderType{0}", orderSConditionVO.OrderType)),
                                                   ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", orderSConditionVO.BuySell)), orderSConditionVO.FSJCQuantity);
                    }
                    else
                    {
                        maessge = string.Format("交易商品：{0}[{1}]\r\n商品价格：{2}   交易数量：{3}\r\n买卖方式：{4}{5}\r\n确定下单吗？  ", orderSConditionVO.CommodityName, orderSConditionVO.CommodityID, orderSConditionVO.OrderPrice, orderSConditionVO.OrderQuantity,
                                                   ReaderResourceObject.GetResourceString(string.Format("OrderType{0}", orderSConditionVO.OrderType)),
                                                   ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", orderSConditionVO.BuySell)));
                    }
                    // OK dispatches the order. Cancel only re-enables the buttons and leaves the
                    // form open.
                    if (MyMessageBox.Show(maessge, "平仓单信息", MessageBoxButtons.OKCancel, this.Icon) == DialogResult.OK)
                    {
                        OrderS(orderSConditionVO);
                    }
                    else
                    {
                        SetSubmitControls(false);
                    }
                }
                else
                {
                    OrderS(orderSConditionVO);
                }
            }
            catch (Exception ex)
            {
                string resultMessage = string.Format("错误：{0} 堆栈：{1}", ex.Message, ex.StackTrace);
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(resultMessage);
                SetStatusInfo(resultMessage);
            }
        }

        /// <summary>
        /// Ignores a null request. Otherwise it shows the mask and runs the blocking service call
        /// on a thread-pool thread so the UI stays responsive.
        /// </summary>
        private void OrderS(OrderSConditionVO orderSConditionVO)
        {
            if (orderSConditionVO == null)
            {
                return;
            }
            ActiveSubmitMask(true);
            // The overload taking object is chosen because WaitCallback needs that signature.
            ThreadPool.QueueUserWorkItem(new WaitCallback(OrderS), orderSConditionVO);
        }

        /// <summary>
        /// Worker-thread body: sends the close, optionally sends the FSJC order, then posts both
        /// results to the UI thread.
        /// </summary>
        private void OrderS(object orderSCondition)
        {
            try
            {
                OrderSConditionVO orderSConditionVO = (OrderSConditionVO)orderSCondition;

                OrderSService orderSService = new OrderSService();
                // Synchronous call on the worker thread.
                OrderSResponseVO response = orderSService.OrderSBySync(orderSConditionVO);
                OrderSResponseVO response1 = null;
                // The FSJC order is sent only when requested and the close returned RetCode >= 0;
                // its request is derived from the close request.
                if (orderSConditionVO.IsFSJC && ((ResultVO)response.Result).RetCode >= 0)
                {
                    OrderSConditionVO orderSConditionFSJC = FillOrderSConditionFSJC(orderSConditionVO);
                    response1 = orderSService.OrderSBySync(orderSConditionFSJC);
                }


                ResponseVOSCallback responseVOSCallback = new ResponseVOSCallback(OrderSMessage);
                // Blocks this worker until the form has a window handle, since BeginInvoke needs
                // one.
                HandleCreated();
                // Posts the results to the UI thread without waiting; response1 is null when no
                // FSJC order was sent.
                this.BeginInvoke(responseVOSCallback, new object[] { response, response1 });
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("市价下单出错，错误原因：" + ex.Message);
                // On failure the UI-thread handler still runs with two nulls, so its finally block
                // re-enables the buttons and hides the mask.
                mainForm.synchronizationContest.Send(new SendOrPostCallback(delegate(object state) { OrderSMessage(null, null); }), null);
            }
        }
        /// <summary>
        /// 提交市价单完成后
        /// </summary>
        /// <param name="response"></param>
        private void OrderSMessage(OrderSResponseVO response, OrderSResponseVO responseFSJC)
        {
            // Handles the Market results. A null response only restores the controls.
            try
            {

                cboTradeType.Focus();
                // The close succeeded when RetCode >= 0.
                if (response != null && ((ResultVO)response.Result).RetCode >= 0)
                {
                    // With an FSJC response the dialog closes and reports success either way. Only
                    // the message differs, and an FSJC failure includes its RetMessage.
                    if (responseFSJC != null)
                    {
                        if (responseFSJC != null && ((ResultVO)responseFSJC.Result).RetCode >= 0)
                        {
                            MyMessageBox msg = new MyMessageBox("市价平仓成功！", ReaderResourceObject.GetResourceString("Reminder"), this.Icon);
                            msg.Owner = this;
                            msg.ShowDialog();
                            msg.Dispose();
                            isCloseButtonOKOrCancel = true;
                            Close();
                        }
                        else
                        {
                            MyMessageBox msg = new MyMessageBox(string.Format("{0} \r\n失败原因:{1}", "平仓成功，建仓失败!", ((ResultVO)responseFSJC.Result).RetMessage), ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                            msg.Owner = this;
                            msg.ShowDialog();
                            msg.Dispose();
                            isCloseButtonOKOrCancel = true;
                            Close();
                        }
                    }
                    else
                    {
                        MyMessageBox msg = new MyMessageBox("操作成功！", ReaderResourceObject.GetResourceString("Reminder"), this.Icon);
                        msg.Owner = this;
                        msg.ShowDialog();
                        msg.Dispose();
                        isCloseButtonOKOrCancel = true;
                        Close();
                    }
                }
                else if (response != null)
                {
                    // A failed close keeps the dialog open so the user can correct and resubmit;
                    // the message follows FailShowDialog.
                    if (ReactSetInfo.FailShowDialog)
                    {
                        MyMessageBox dialog = new MyMessageBox(((ResultVO)response.Result).RetMessage, ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                        dialog.ShowDialog();
                        dialog.Dispose();
                    }
                    else
                    {
                        ShowLableInfo(((ResultVO)response.Result).RetMessage);
                    }
                }

            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("市价下单处理出错，错误原因：" + ex.Message);
            }
            finally
            {
                // Always restores the submit controls and removes the mask, even after Close has
                // been called.
                SetSubmitControls(false);
                ActiveSubmitMask(false);
            }
        }


        /// <summary>
        /// Builds the follow-up order. It copies direction, commodity, price, target and DotDiff
        /// from the close request, takes FSJCQuantity as its quantity and OrderType 1, and does not
        /// set CloseMode, HoldingID or IsFSJC.
        /// </summary>
        private OrderSConditionVO FillOrderSConditionFSJC(OrderSConditionVO orderSConditionVO)
        {
            OrderSConditionVO result = new OrderSConditionVO();
            result.BuySell = orderSConditionVO.BuySell; //买卖状态
            result.CommodityID = orderSConditionVO.CommodityID;
            result.OrderPrice = orderSConditionVO.OrderPrice;
            result.OrderQuantity = orderSConditionVO.FSJCQuantity;
            result.OrderType = 1;
            result.TradeTargerID = orderSConditionVO.TradeTargerID;
            result.DotDiff = orderSConditionVO.DotDiff;
            return result;
        }
        /// <summary>
        /// Builds the Market request from the current controls.
        /// </summary>
        private OrderSConditionVO GetOrderRequestVOS()
        {
            OrderSConditionVO orderSConditionVO = new OrderSConditionVO();
            string commodityID = ((CBListItemVO)cboCommodity.SelectedItem).Key;
            orderSConditionVO.BuySell = ConvertType.StrToShort(GetBuySell()); //买卖状态
            orderSConditionVO.CommodityID = ((CBListItemVO)cboCommodity.SelectedItem).Key;
            orderSConditionVO.CommodityName = ((CBListItemVO)cboCommodity.SelectedItem).Value;
            if (this.chkBoxDianCha.Checked)
            {
                // DotDiff is the spinner text parsed as a short when the DianCha box is ticked,
                // and 0 otherwise.
                orderSConditionVO.DotDiff = ConvertType.StrToShort(nudUpDownDianCha.Text.ToString()); //最大点差
            }
            else
            {
                orderSConditionVO.DotDiff = 0;
            }
            // Price is parsed from txtBoxSHQ's display text, so it carries the rounding of the
            // formatted quote.
            orderSConditionVO.OrderPrice = ConvertType.StrToDouble(txtBoxSHQ.Text); //价格 
            orderSConditionVO.OrderQuantity = ConvertType.StrToLong(nudUpDownQty.Value.ToString()); //数量
            // The close itself uses OrderType 2; the follow-up FSJC order uses 1.
            orderSConditionVO.OrderType = 2; //下委托单类型
            orderSConditionVO.TradeTargerID = cboTrader.Text; //席位号
            orderSConditionVO.IsFSJC = this.chkBoxFSJC.Checked;
            orderSConditionVO.FSJCQuantity = ConvertType.StrToLong(nudUpDownFSJC.Value.ToString());
            // A specific holding gives CloseMode 2 plus its HoldingID, indexed directly, so the
            // commodity must have an entry. Otherwise CloseMode is 1.
            if (this.IsCloseAppointHolding)
            {
                orderSConditionVO.CloseMode = 2;
                orderSConditionVO.HoldingID = this.CloseCommodityInfoList[commodityID].HoldingID;
            }
            else
            {
                orderSConditionVO.CloseMode = 1;
            }
            return orderSConditionVO;
        }
        #endregion

        #region 提交指价

        /// <summary>
        /// 提交指价单
        /// </summary>
        private void SubmitOrderX()
        {
            // Limit path: validate, build the request, optionally confirm, then send
            // asynchronously.
            try
            {
                if (!OrderXCheckData())
                {
                    return;
                }
                SetLossProfitConditionVO orderRequestVO = GetOrderRequestVOX();
                if (chkBoxConfirm.Checked)
                {
                    // The confirmation lists ZS and ZY only for ticked boxes. The quantity line is
                    // display only, since the request built by GetOrderRequestVOX has no quantity
                    // field.
                    string zs = checkBoxZS.Checked ? string.Format("\r\n止损价：{0}", ConvertType.StrToDouble(nudUpDownZS.Text)) : string.Empty;
                    string zy = checkBoxZY.Checked ? string.Format("\r\n止盈价：{0}", ConvertType.StrToDouble(nudUpDownZY.Text)) : string.Empty;
                    if (MyMessageBox.Show(string.Format("交易商品：{0}[{1}]\r\n单号：{2}\r\n 交易数量：{3}\r\n买卖方式：{4}{5}{6}\r\n确定下单吗？  ", orderRequestVO.CommodityName, orderRequestVO.CommodityID
                        , orderRequestVO.HoldingID, ConvertType.StrToLong(nudUpDownQty.Value.ToString())
                        , ReaderResourceObject.GetResourceString(string.Format("BUYSELL{0}", orderRequestVO.BuySellType)), zs, zy), "平仓单信息", MessageBoxButtons.OKCancel, this.Icon) == DialogResult.OK)
                    {
                        OrderX(orderRequestVO);
                    }
                    else
                    {
                        SetSubmitControls(false);
                    }
                }
                else
                {
                    OrderX(orderRequestVO);
                }
            }
            catch (Exception ex)
            {
                string resultMessage = string.Format("错误：{0} 堆栈：{1}", ex.Message, ex.StackTrace);
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error(resultMessage);
                SetStatusInfo(resultMessage);
            }
        }

        /// <summary>
        /// Unlike the Market path, the service call itself is asynchronous and reports through
        /// OrderXCallback.
        /// </summary>
        private void OrderX(SetLossProfitConditionVO setLossProfitCondition)
        {
            if (setLossProfitCondition == null)
            {
                return;
            }
            ActiveSubmitMask(true);

            SetLossProfitService setLossProfitService = new SetLossProfitService();
            WaitCallback orderXCallback = new WaitCallback(OrderXCallback);
            try
            {
                setLossProfitService.SetLossProfitByAsync(setLossProfitCondition, orderXCallback);
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("指价下单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// Called by the service with the response. Send runs OrderXMessage on the UI context and
        /// waits for it to finish.
        /// </summary>
        private void OrderXCallback(object o)
        {
            SendOrPostCallback textBoxCallback = new SendOrPostCallback(OrderXMessage);
            mainForm.synchronizationContest.Send(textBoxCallback, o);
        }

        /// <summary>
        /// Handles the Limit result on the UI thread.
        /// </summary>
        private void OrderXMessage(object o)
        {
            try
            {
                SetLossProfitResponseVO response = (SetLossProfitResponseVO)o;
                cboTradeType.Focus();
                // Success shows a message, sets the OK flag and closes. Otherwise the RetMessage
                // is reported according to FailShowDialog, and the form stays open.
                if (response != null && ((ResultVO)response.Result).RetCode >= 0)
                {
                    MyMessageBox.Show("指价平仓下单成功", ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, this.Icon);
                    isCloseButtonOKOrCancel = true;
                    Close();
                }
                else
                {
                    if (ReactSetInfo.FailShowDialog)
                    {
                        MyMessageBox dialog = new MyMessageBox(((ResultVO)response.Result).RetMessage, ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, MessageBoxIcon.Error, this.Icon);
                        dialog.ShowDialog();
                        dialog.Dispose();
                    }
                    else
                    {
                        ShowLableInfo(((ResultVO)response.Result).RetMessage);
                    }
                }

                // Re-enables submit and cancel, reopens the quote gate and removes the mask.
                SetSubmitControls(false);
                ActiveSubmitMask(false);
            }
            catch (Exception ex)
            {
                ReactService.ReactMemoryData.GetInstance().ReactLogger.Error("指价下单完成后需要处理出错，错误原因：" + ex.Message);
            }
        }
        private void ActiveSubmitMask(bool isActive)
        {
            // gbMask shares pnlS's and pnlX's position, so showing it and hiding both replaces the
            // options area with the wait label. Trade type, Max and quantity are locked meanwhile.
            gbMask.Visible = isActive;
            if (isActive)
            {
                pnlS.Visible = !isActive;
                pnlX.Visible = !isActive;
                cboTradeType.Enabled = false;
                btnMax.Enabled = false;
                nudUpDownQty.Enabled = false;
            }
            else
            {
                // Restoring re-enables the locked controls and re-applies the panel choice for the
                // selected trade type, as SetGroupBox does.
                cboTradeType.Enabled = true;
                btnMax.Enabled = true;
                nudUpDownQty.Enabled = true;
                string tradeType = ((CBListItemVO)cboTradeType.SelectedItem).Key;
                if (tradeType == ETradeType.Market.ToString("d"))
                {
                    pnlS.Visible = true;
                    pnlS.Enabled = true;
                    pnlX.Visible = false;
                    pnlX.Enabled = false;
                }
                else if (tradeType == ETradeType.Limit.ToString("d"))
                {
                    pnlS.Visible = false;
                    pnlS.Enabled = false;
                    pnlX.Visible = true;
                    pnlX.Enabled = true;
                }
            }
        }
        /// <summary>
        /// 下单
        /// </summary>
        /// <returns></returns>
        private SetLossProfitConditionVO GetOrderRequestVOX()
        {
            // Builds the Limit request. It identifies the holding through closeCommodityInfoList
            // and carries direction, commodity and the two prices.
            SetLossProfitConditionVO setLossProfitRequestVO = new SetLossProfitConditionVO();
            string commodityID = ((CBListItemVO)cboCommodity.SelectedItem).Key;
            setLossProfitRequestVO.BuySellType = ConvertType.StrToShort(GetBuySell());
            setLossProfitRequestVO.CommodityID = commodityID; //商品id
            setLossProfitRequestVO.CommodityName = ((CBListItemVO)cboCommodity.SelectedItem).Value;
            // Direct index: the selected commodity must have a close-info entry, otherwise this
            // throws into SubmitOrderX's catch.
            setLossProfitRequestVO.HoldingID = this.closeCommodityInfoList[commodityID].HoldingID;
            // An unticked ZS or ZY box is sent as price 0.
            setLossProfitRequestVO.StopLossPrice = checkBoxZS.Checked ? ConvertType.StrToDouble(nudUpDownZS.Text) : 0; //止损价格
            setLossProfitRequestVO.StopProfitPrice = checkBoxZY.Checked ? ConvertType.StrToDouble(nudUpDownZY.Text) : 0; //止盈价格
            return setLossProfitRequestVO;
        }
        #endregion

        #region 指价单检验
        /// <summary>
        /// 设置提交时控件状态
        /// </summary>
        private void SetSubmitControls(bool isSubmit)
        {
            // One switch for submit state: true disables submit and cancel and closes the quote
            // gate; false reverses all three.
            btnSubmit.Enabled = !isSubmit;
            btnCancel.Enabled = !isSubmit;
            refreshGNFlag = !isSubmit;
        }
        /// <summary>
        /// 指价单提交数据验证
        /// </summary>
        /// <returns></returns>
        private bool OrderXCheckData()
        {
            bool result = true;
            // Checks run in order and stop at the first failure: ticked values non-zero, commodity
            // known, direction permissions, quantity range, at least one box ticked, then each
            // value against its reference price.
            if (checkBoxZS.Checked)
            {
                if (string.IsNullOrEmpty(nudUpDownZS.Text) || (ConvertType.StrToDouble(nudUpDownZS.Text) == 0))
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("FillRightZSPrice"));
                    SetSubmitControls(false);
                    result = false;
                    return result;
                }
            }
            if (checkBoxZY.Checked)
            {
                if (string.IsNullOrEmpty(nudUpDownZY.Text) || (ConvertType.StrToDouble(nudUpDownZY.Text) == 0))
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("FillRightZYPrice"));
                    SetSubmitControls(false);
                    result = false;
                    return result;
                }
            }
            string commodityID = ((CBListItemVO)cboCommodity.SelectedItem).Key;
            Dictionary<string, CommodityCollectionVO> commodityCollection = (Dictionary<string, CommodityCollectionVO>)ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
            // An unknown commodity fails silently, with no message.
            if (commodityCollection == null || !commodityCollection.ContainsKey(commodityID))
            {
                SetSubmitControls(false);
                result = false;
                return result;
            }
            CommodityCollectionVO commodityCollectionVO = commodityCollection[commodityID];
            if (GetBuySell() == EBuySell.Buy.ToString("d"))
            {
                // Each ticked box needs the matching permission flag for the chosen direction:
                // BuyStopLossAuth and BuyStopProfitAuth for Buy, the Sell flags for Sell.
                if (!commodityCollectionVO.BuyStopLossAuth && checkBoxZS.Checked)
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("NOBuyStopLossAuth"));
                    SetSubmitControls(false);
                    result = false;
                    return result;
                }
                if (!commodityCollectionVO.BuyStopProfitAuth && checkBoxZY.Checked)
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("NOBuyStopProfitAuth"));
                    SetSubmitControls(false);
                    result = false;
                    return result;
                }
            }
            else if (GetBuySell() == EBuySell.Sell.ToString("d"))
            {
                if (!commodityCollectionVO.SellStopLossAuth && checkBoxZS.Checked)
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("NOSellStopLossAuth"));
                    SetSubmitControls(false);
                    result = false;
                    return result;
                }
                if (!commodityCollectionVO.SellStopProfitAuth && checkBoxZY.Checked)
                {
                    SetStatusInfo(ReaderResourceObject.GetResourceString("NOSellStopProfitAuth"));
                    SetSubmitControls(false);
                    result = false;
                    return result;
                }
            }
            long tradeQty = ConvertType.StrToLong(nudUpDownQty.Value.ToString());
            // Same 1 to qtyMaxValue quantity rule as the Market check.
            if (tradeQty <= 0 || tradeQty > qtyMaxValue)
            {
                SetStatusInfo(ReaderResourceObject.GetResourceString("FillRightCloseCount") + string.Format(ReaderResourceObject.GetResourceString("CanCloseCountRange"), qtyMinValue.ToString("f0"), qtyMaxValue.ToString("f0")));
                ((NumericUpDown)nudUpDownQty).Focus();
                SetSubmitControls(false);
                result = false;
                return result;
            }
            // At least one of ZS and ZY must be ticked.
            if (!checkBoxZS.Checked && !checkBoxZY.Checked)
            {
                SetStatusInfo("请设置止损止盈条件！");
                SetSubmitControls(false);
                result = false;
                return result;
            }
            if (checkBoxZS.Checked && ConvertType.StrToDouble(nudUpDownZS.Text) == 0)
            {
                SetStatusInfo("请设置止损条件！");
                SetSubmitControls(false);
                nudUpDownZS.Select(0, 100);
                nudUpDownZS.Focus();
                result = false;
                return result;
            }
            if (checkBoxZY.Checked && ConvertType.StrToDouble(nudUpDownZY.Text) == 0)
            {
                SetStatusInfo("请设置止盈条件！");
                SetSubmitControls(false);
                nudUpDownZY.Select(0, 100);
                nudUpDownZY.Focus();
                result = false;
                return result;
            }
            // The reference price is 0 when txtBoxZS is empty.
            double commPriceZS = 0;
            if (checkBoxZS.Checked && txtBoxZS.Text.Trim().Length > 0)
            {
                commPriceZS = ConvertType.StrToDouble(txtBoxZS.Text);
            }

            if (checkBoxZS.Checked)
            {
                // The comparison applies only when the label text is exactly ">" or "<". With ">"
                // and reference 101.5, an entry of 101.0 is rejected and 102.0 passes; "<"
                // reverses this. Any other label text passes.
                if ((labelZS.Text == ">" && ConvertType.StrToDouble(nudUpDownZS.Text) <= commPriceZS) || (labelZS.Text == "<" && ConvertType.StrToDouble(nudUpDownZS.Text) >= commPriceZS))
                {
                    SetStatusInfo("止损价格不符合条件！");
                    SetSubmitControls(false);
                    nudUpDownZS.Select(0, 100);
                    nudUpDownZS.Focus();
                    result = false;
                    return result;
                }
            }

            double commPriceZY = 0;
            if (checkBoxZY.Checked && txtBoxZY.Text.Trim().Length > 0)
            {
                commPriceZY = ConvertType.StrToDouble(txtBoxZY.Text);
            }
            if (checkBoxZY.Checked)
            {
                // Same rule for ZY against txtBoxZY's reference price.
                if ((labelZY.Text == ">" && ConvertType.StrToDouble(nudUpDownZY.Text) <= commPriceZY) || (labelZY.Text == "<" && ConvertType.StrToDouble(nudUpDownZY.Text) >= commPriceZY))
                {
                    SetStatusInfo("止盈价格不符合条件！");
                    SetSubmitControls(false);
                    nudUpDownZY.Select(0, 100);
                    nudUpDownZY.Focus();
                    result = false;
                    return result;
                }
            }
            return result;
        }
        /// <summary>
        /// 检验数据
        /// </summary>
        /// <returns></returns>
        private bool DataCheckOn(string tradeType)
        {
            bool result = true;
            string resultMessage = "";
            // Only Market orders get these extra checks; Limit always returns true.
            if (tradeType == ETradeType.Market.ToString("d"))
            {
                if (chkBoxDianCha.Checked)
                {
                    // A ticked DianCha box needs a non-zero value.
                    if ((ConvertType.StrToInt(nudUpDownDianCha.Text) == 0) || string.IsNullOrEmpty(nudUpDownDianCha.Text))
                    {
                        resultMessage = "请输入正确的'允许成交价和报价的最大点差'！";
                        result = false;
                        nudUpDownDianCha.Focus();
                        SetStatusInfo(resultMessage);
                        return result;
                    }
                    // The value must lie within the commodity's bounds. With minimum 1 and maximum
                    // 50, an entry of 60 is rejected.
                    if ((ConvertType.StrToInt(nudUpDownDianCha.Text) > dianChaMaxValue) || (ConvertType.StrToInt(nudUpDownDianCha.Text) < dianChaMinValue))
                    {
                        resultMessage = "请填写正确点差。" + string.Format("可设置点差范围最小{0}、最大{1}！", dianChaMinValue.ToString("f0"), dianChaMaxValue.ToString("f0"));
                        result = false;
                        nudUpDownDianCha.Focus();
                        SetStatusInfo(resultMessage);
                        return result;
                    }
                }
                if (chkBoxFSJC.Checked)
                {
                    if ((ConvertType.StrToInt(nudUpDownFSJC.Text) == 0) || string.IsNullOrEmpty(nudUpDownFSJC.Text))
                    {
                        resultMessage = "请输入正确的反手建仓数量！";
                        result = false;
                        nudUpDownFSJC.Focus();
                        SetStatusInfo(resultMessage);
                        return result;
                    }
                    // FSJC quantity bounds come from SingleMinHoldQty and SingleMaxHoldQty. With
                    // 1-100, an entry of 150 is rejected.
                    if ((ConvertType.StrToInt(nudUpDownFSJC.Text) > fSJCMaxValue) || (ConvertType.StrToInt(nudUpDownFSJC.Text) < fSJCMinValue))
                    {
                        resultMessage = "请填写正确反手建仓数量。" + string.Format("可设置反手建仓范围最小{0}、最大{1}！", fSJCMinValue.ToString("f0"), fSJCMaxValue.ToString("f0"));
                        result = false;
                        nudUpDownFSJC.Focus();
                        SetStatusInfo(resultMessage);
                        return result;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Quantity must be whole, so the decimal-point key is swallowed without a message.
        /// </summary>
        private void nudUpDownQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same whole-number rule for the FSJC quantity, but with a message.
        /// </summary>
        private void nudUpDownFSJC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                SetStatusInfo("不能输入小数");
                e.Handled = true;
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// 等待窗口句柄创建
        /// </summary>
        private void HandleCreated()
        {
            try
            {
                // Polls every 100 ms on the calling thread until the window handle exists. In this
                // class only the worker thread in OrderS calls it.
                while (IsHandleCreated == false)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each timer tick reapplies the layout from the XML file.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            button2_Click(null, null);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Toggles the periodic layout reload.
            this.timer1.Enabled = !this.timer1.Enabled;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Replaces mainForm's rectangle dictionary for every user of ControlsRectangle with
            // the one loaded from the layout XML, then reapplies SetLocation.
            mainForm.ControlsRectangle = SYSCommon.Library.ControlsConfig.GetControlInfo("ReactModule/Config/ReactTrade.xml");
            SetLocation();
        }

        private void cboValidTime_TextChanged(object sender, EventArgs e)
        {
            TextBox textbox = sender as TextBox;
            // The pattern accepts only a positive integer without a leading zero.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("^([1-9]|[1-9]\\d*)$");
            // Trailing characters are removed one at a time until the text matches or is empty:
            // "12a" becomes "12", and "05" becomes "0" and then "". Each Text assignment raises
            // this handler again.
            while (!String.IsNullOrEmpty(textbox.Text.ToString()) && !reg.IsMatch(textbox.Text.ToString()))
            {
                textbox.Text = textbox.Text.Substring(0, textbox.Text.Length - 1);
                textbox.SelectionStart = textbox.Text.Length;
            }
            Dictionary<string, CommodityCollectionVO> commodityCollection = (Dictionary<string, CommodityCollectionVO>)ReactService.Handle.CommodityCollectionHandle.GetCommodityCollection();
            if (commodityCollection == null || commodityCollection.Count == 0)
            { return; }

            long maxValidDays = commodityCollection[currentCommodityID].MaxValidDays;

            // Text above the commodity's MaxValidDays is cleared; with 30 days, 45 becomes empty.
            while (ConvertType.StrToLong(textbox.Text.Trim()) > maxValidDays)
            {
                textbox.Text = "";
            }
        }

      
    }
}
