namespace ReactTradeView.DialogForm
{
    partial class BuyBackForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panClose = new System.Windows.Forms.Panel();
            this.pnlS = new System.Windows.Forms.Panel();
            this.lbPriceValue = new System.Windows.Forms.Label();
            this.lbPrice = new System.Windows.Forms.Label();
            this.labelQtyScope = new System.Windows.Forms.Label();
            this.btnMax = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.nudUpDownQty = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.labQty = new System.Windows.Forms.Label();
            this.cboTrader = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.labelTrader = new System.Windows.Forms.Label();
            this.labSBottom = new System.Windows.Forms.Label();
            this.nudUpDownFSJC = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.chkBoxFSJC = new System.Windows.Forms.CheckBox();
            this.nudUpDownDianCha = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.txtBoxSHQ = new System.Windows.Forms.TextBox();
            this.chkBoxDianCha = new System.Windows.Forms.CheckBox();
            this.pnlX = new System.Windows.Forms.Panel();
            this.lbCurPriceValue = new System.Windows.Forms.Label();
            this.lbCurPirce = new System.Windows.Forms.Label();
            this.lbBackNumValue = new System.Windows.Forms.Label();
            this.lbBackNum = new System.Windows.Forms.Label();
            this.lbHoldNoValue = new System.Windows.Forms.Label();
            this.lbHoldTo = new System.Windows.Forms.Label();
            this.lbHoldPriceValue = new System.Windows.Forms.Label();
            this.lbHoldPrice = new System.Windows.Forms.Label();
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
            this.chkIsPartTrade = new System.Windows.Forms.CheckBox();
            this.pnlTrade = new System.Windows.Forms.Panel();
            this.labOtherID = new System.Windows.Forms.Label();
            this.lbOtherID = new System.Windows.Forms.Label();
            this.lbBuySellValue = new System.Windows.Forms.Label();
            this.lbTradeType = new System.Windows.Forms.Label();
            this.lbCommodity = new System.Windows.Forms.Label();
            this.labelCommodity = new System.Windows.Forms.Label();
            this.labelBuySell = new System.Windows.Forms.Label();
            this.labTraderType = new System.Windows.Forms.Label();
            this.labTraderBottom = new System.Windows.Forms.Label();
            this.cboCommodity = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.labCommodity = new System.Windows.Forms.Label();
            this.rdoButtonSell = new System.Windows.Forms.RadioButton();
            this.rdoButtonBuy = new System.Windows.Forms.RadioButton();
            this.labBuySell = new System.Windows.Forms.Label();
            this.txtDetails = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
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
            this.gbMask = new System.Windows.Forms.Panel();
            this.labMask = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panClose.SuspendLayout();
            this.pnlS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownFSJC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownDianCha)).BeginInit();
            this.pnlX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownZY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownZS)).BeginInit();
            this.pnlTrade.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.gbMask.SuspendLayout();
            this.SuspendLayout();
            // 
            // panClose
            // 
            this.panClose.Controls.Add(this.pnlS);
            this.panClose.Controls.Add(this.pnlX);
            this.panClose.Controls.Add(this.chkIsPartTrade);
            this.panClose.Controls.Add(this.pnlTrade);
            this.panClose.Controls.Add(this.button2);
            this.panClose.Controls.Add(this.button1);
            this.panClose.Controls.Add(this.statusStrip1);
            this.panClose.Controls.Add(this.btnCancel);
            this.panClose.Controls.Add(this.btnSubmit);
            this.panClose.Controls.Add(this.chkBoxConfirm);
            this.panClose.Controls.Add(this.gbMask);
            this.panClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panClose.Location = new System.Drawing.Point(1, 25);
            this.panClose.Name = "panClose";
            this.panClose.Size = new System.Drawing.Size(382, 472);
            this.panClose.TabIndex = 9;
            // 
            // pnlS
            // 
            this.pnlS.BackColor = System.Drawing.SystemColors.Control;
            this.pnlS.Controls.Add(this.lbPriceValue);
            this.pnlS.Controls.Add(this.lbPrice);
            this.pnlS.Controls.Add(this.labelQtyScope);
            this.pnlS.Controls.Add(this.btnMax);
            this.pnlS.Controls.Add(this.nudUpDownQty);
            this.pnlS.Controls.Add(this.labQty);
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
            this.pnlS.Size = new System.Drawing.Size(380, 203);
            this.pnlS.TabIndex = 205;
            // 
            // lbPriceValue
            // 
            this.lbPriceValue.AutoSize = true;
            this.lbPriceValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPriceValue.Location = new System.Drawing.Point(129, 17);
            this.lbPriceValue.Name = "lbPriceValue";
            this.lbPriceValue.Size = new System.Drawing.Size(35, 14);
            this.lbPriceValue.TabIndex = 108;
            this.lbPriceValue.Text = "0.00";
            // 
            // lbPrice
            // 
            this.lbPrice.AutoSize = true;
            this.lbPrice.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPrice.Location = new System.Drawing.Point(22, 17);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(82, 14);
            this.lbPrice.TabIndex = 107;
            this.lbPrice.Text = "回购价格：";
            // 
            // labelQtyScope
            // 
            this.labelQtyScope.AutoSize = true;
            this.labelQtyScope.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelQtyScope.Location = new System.Drawing.Point(227, 58);
            this.labelQtyScope.Name = "labelQtyScope";
            this.labelQtyScope.Size = new System.Drawing.Size(77, 12);
            this.labelQtyScope.TabIndex = 106;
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
            this.btnMax.Location = new System.Drawing.Point(181, 58);
            this.btnMax.Name = "btnMax";
            this.btnMax.Size = new System.Drawing.Size(45, 21);
            this.btnMax.Style = OwnDrawControl.ControlStyleEnum.Default;
            this.btnMax.TabIndex = 105;
            this.btnMax.Text = "最大";
            this.btnMax.UseVisualStyleBackColor = true;
            this.btnMax.Click += new System.EventHandler(this.btnMax_Click);
            // 
            // nudUpDownQty
            // 
            this.nudUpDownQty.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nudUpDownQty.BackColor = System.Drawing.SystemColors.Window;
            this.nudUpDownQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudUpDownQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudUpDownQty.Location = new System.Drawing.Point(112, 58);
            this.nudUpDownQty.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudUpDownQty.Name = "nudUpDownQty";
            this.nudUpDownQty.Size = new System.Drawing.Size(62, 21);
            this.nudUpDownQty.Style = OwnDrawControl.ControlStyleEnum.Default;
            this.nudUpDownQty.TabIndex = 104;
            this.nudUpDownQty.Enter += new System.EventHandler(this.numericUpDownQty_Enter);
            this.nudUpDownQty.Leave += new System.EventHandler(this.numericUpDownQty_Leave);
            // 
            // labQty
            // 
            this.labQty.AutoSize = true;
            this.labQty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labQty.Location = new System.Drawing.Point(38, 58);
            this.labQty.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labQty.Name = "labQty";
            this.labQty.Size = new System.Drawing.Size(59, 12);
            this.labQty.TabIndex = 103;
            this.labQty.Text = "数     量";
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
            this.cboTrader.Size = new System.Drawing.Size(224, 21);
            this.cboTrader.TabIndex = 8;
            this.cboTrader.TabStop = false;
            this.cboTrader.Visible = false;
            // 
            // labelTrader
            // 
            this.labelTrader.AutoEllipsis = true;
            this.labelTrader.AutoSize = true;
            this.labelTrader.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTrader.Location = new System.Drawing.Point(26, 164);
            this.labelTrader.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTrader.Name = "labelTrader";
            this.labelTrader.Size = new System.Drawing.Size(53, 12);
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
            this.nudUpDownFSJC.Size = new System.Drawing.Size(80, 21);
            this.nudUpDownFSJC.Style = OwnDrawControl.ControlStyleEnum.Default;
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
            this.chkBoxFSJC.Size = new System.Drawing.Size(96, 16);
            this.chkBoxFSJC.TabIndex = 9;
            this.chkBoxFSJC.Text = "允许反手摘牌";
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
            this.nudUpDownDianCha.Size = new System.Drawing.Size(80, 21);
            this.nudUpDownDianCha.Style = OwnDrawControl.ControlStyleEnum.Default;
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
            this.txtBoxSHQ.Visible = false;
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
            this.chkBoxDianCha.Size = new System.Drawing.Size(168, 16);
            this.chkBoxDianCha.TabIndex = 7;
            this.chkBoxDianCha.Text = "允许成交价和报价最大点差";
            this.chkBoxDianCha.UseVisualStyleBackColor = true;
            this.chkBoxDianCha.CheckedChanged += new System.EventHandler(this.checkBoxDianCha_CheckedChanged);
            // 
            // pnlX
            // 
            this.pnlX.Controls.Add(this.lbCurPriceValue);
            this.pnlX.Controls.Add(this.lbCurPirce);
            this.pnlX.Controls.Add(this.lbBackNumValue);
            this.pnlX.Controls.Add(this.lbBackNum);
            this.pnlX.Controls.Add(this.lbHoldNoValue);
            this.pnlX.Controls.Add(this.lbHoldTo);
            this.pnlX.Controls.Add(this.lbHoldPriceValue);
            this.pnlX.Controls.Add(this.lbHoldPrice);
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
            // lbCurPriceValue
            // 
            this.lbCurPriceValue.AutoSize = true;
            this.lbCurPriceValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCurPriceValue.Location = new System.Drawing.Point(87, 82);
            this.lbCurPriceValue.Name = "lbCurPriceValue";
            this.lbCurPriceValue.Size = new System.Drawing.Size(49, 14);
            this.lbCurPriceValue.TabIndex = 109;
            this.lbCurPriceValue.Text = "100.00";
            // 
            // lbCurPirce
            // 
            this.lbCurPirce.AutoSize = true;
            this.lbCurPirce.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCurPirce.Location = new System.Drawing.Point(13, 81);
            this.lbCurPirce.Name = "lbCurPirce";
            this.lbCurPirce.Size = new System.Drawing.Size(67, 14);
            this.lbCurPirce.TabIndex = 108;
            this.lbCurPirce.Text = "当前价：";
            // 
            // lbBackNumValue
            // 
            this.lbBackNumValue.AutoSize = true;
            this.lbBackNumValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBackNumValue.Location = new System.Drawing.Point(86, 43);
            this.lbBackNumValue.Name = "lbBackNumValue";
            this.lbBackNumValue.Size = new System.Drawing.Size(28, 14);
            this.lbBackNumValue.TabIndex = 107;
            this.lbBackNumValue.Text = "100";
            // 
            // lbBackNum
            // 
            this.lbBackNum.AutoSize = true;
            this.lbBackNum.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBackNum.Location = new System.Drawing.Point(11, 43);
            this.lbBackNum.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbBackNum.Name = "lbBackNum";
            this.lbBackNum.Size = new System.Drawing.Size(67, 14);
            this.lbBackNum.TabIndex = 106;
            this.lbBackNum.Text = "回购量：";
            // 
            // lbHoldNoValue
            // 
            this.lbHoldNoValue.AutoSize = true;
            this.lbHoldNoValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbHoldNoValue.Location = new System.Drawing.Point(280, 5);
            this.lbHoldNoValue.Name = "lbHoldNoValue";
            this.lbHoldNoValue.Size = new System.Drawing.Size(77, 14);
            this.lbHoldNoValue.TabIndex = 105;
            this.lbHoldNoValue.Text = "1000111010";
            // 
            // lbHoldTo
            // 
            this.lbHoldTo.AutoSize = true;
            this.lbHoldTo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbHoldTo.Location = new System.Drawing.Point(195, 5);
            this.lbHoldTo.Name = "lbHoldTo";
            this.lbHoldTo.Size = new System.Drawing.Size(82, 14);
            this.lbHoldTo.TabIndex = 104;
            this.lbHoldTo.Text = "合同单号：";
            // 
            // lbHoldPriceValue
            // 
            this.lbHoldPriceValue.AutoSize = true;
            this.lbHoldPriceValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbHoldPriceValue.Location = new System.Drawing.Point(86, 5);
            this.lbHoldPriceValue.Name = "lbHoldPriceValue";
            this.lbHoldPriceValue.Size = new System.Drawing.Size(49, 14);
            this.lbHoldPriceValue.TabIndex = 103;
            this.lbHoldPriceValue.Text = "100.00";
            // 
            // lbHoldPrice
            // 
            this.lbHoldPrice.AutoSize = true;
            this.lbHoldPrice.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbHoldPrice.Location = new System.Drawing.Point(11, 5);
            this.lbHoldPrice.Name = "lbHoldPrice";
            this.lbHoldPrice.Size = new System.Drawing.Size(67, 14);
            this.lbHoldPrice.TabIndex = 102;
            this.lbHoldPrice.Text = "合同价：";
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
            this.txtBoxXHQ.Visible = false;
            // 
            // labXBottom
            // 
            this.labXBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labXBottom.Location = new System.Drawing.Point(0, 206);
            this.labXBottom.Name = "labXBottom";
            this.labXBottom.Size = new System.Drawing.Size(343, 2);
            this.labXBottom.TabIndex = 101;
            this.labXBottom.Visible = false;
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
            this.checkBoxZY.Location = new System.Drawing.Point(28, 155);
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
            this.checkBoxZS.Location = new System.Drawing.Point(28, 125);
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
            this.txtBoxZY.Location = new System.Drawing.Point(234, 161);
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
            this.txtBoxZS.Location = new System.Drawing.Point(234, 129);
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
            this.labelZY.Location = new System.Drawing.Point(199, 158);
            this.labelZY.Name = "labelZY";
            this.labelZY.Size = new System.Drawing.Size(22, 21);
            this.labelZY.TabIndex = 9;
            this.labelZY.Text = ">";
            // 
            // labelZS
            // 
            this.labelZS.AutoSize = true;
            this.labelZS.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZS.Location = new System.Drawing.Point(199, 126);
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
            this.nudUpDownZY.Location = new System.Drawing.Point(97, 161);
            this.nudUpDownZY.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudUpDownZY.Name = "nudUpDownZY";
            this.nudUpDownZY.Size = new System.Drawing.Size(87, 21);
            this.nudUpDownZY.Style = OwnDrawControl.ControlStyleEnum.Default;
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
            this.nudUpDownZS.Location = new System.Drawing.Point(97, 127);
            this.nudUpDownZS.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudUpDownZS.Name = "nudUpDownZS";
            this.nudUpDownZS.Size = new System.Drawing.Size(87, 21);
            this.nudUpDownZS.Style = OwnDrawControl.ControlStyleEnum.Default;
            this.nudUpDownZS.TabIndex = 24;
            this.nudUpDownZS.ValueChanged += new System.EventHandler(this.numericUpDownZS_ValueChanged);
            // 
            // chkIsPartTrade
            // 
            this.chkIsPartTrade.AutoSize = true;
            this.chkIsPartTrade.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkIsPartTrade.Location = new System.Drawing.Point(227, 388);
            this.chkIsPartTrade.Name = "chkIsPartTrade";
            this.chkIsPartTrade.Size = new System.Drawing.Size(96, 16);
            this.chkIsPartTrade.TabIndex = 213;
            this.chkIsPartTrade.Text = "允许部分成交";
            this.chkIsPartTrade.UseVisualStyleBackColor = true;
            this.chkIsPartTrade.Visible = false;
            // 
            // pnlTrade
            // 
            this.pnlTrade.BackColor = System.Drawing.SystemColors.Control;
            this.pnlTrade.Controls.Add(this.labOtherID);
            this.pnlTrade.Controls.Add(this.lbOtherID);
            this.pnlTrade.Controls.Add(this.lbBuySellValue);
            this.pnlTrade.Controls.Add(this.lbTradeType);
            this.pnlTrade.Controls.Add(this.lbCommodity);
            this.pnlTrade.Controls.Add(this.labelCommodity);
            this.pnlTrade.Controls.Add(this.labelBuySell);
            this.pnlTrade.Controls.Add(this.labTraderType);
            this.pnlTrade.Controls.Add(this.labTraderBottom);
            this.pnlTrade.Controls.Add(this.cboCommodity);
            this.pnlTrade.Controls.Add(this.labCommodity);
            this.pnlTrade.Controls.Add(this.rdoButtonSell);
            this.pnlTrade.Controls.Add(this.rdoButtonBuy);
            this.pnlTrade.Controls.Add(this.labBuySell);
            this.pnlTrade.Controls.Add(this.txtDetails);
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
            // labOtherID
            // 
            this.labOtherID.AutoEllipsis = true;
            this.labOtherID.AutoSize = true;
            this.labOtherID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labOtherID.Location = new System.Drawing.Point(20, 71);
            this.labOtherID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labOtherID.Name = "labOtherID";
            this.labOtherID.Size = new System.Drawing.Size(67, 14);
            this.labOtherID.TabIndex = 18;
            this.labOtherID.Text = "挂牌方：";
            this.labOtherID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbOtherID
            // 
            this.lbOtherID.AutoSize = true;
            this.lbOtherID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOtherID.Location = new System.Drawing.Point(129, 70);
            this.lbOtherID.Name = "lbOtherID";
            this.lbOtherID.Size = new System.Drawing.Size(28, 14);
            this.lbOtherID.TabIndex = 22;
            this.lbOtherID.Text = "008";
            // 
            // lbBuySellValue
            // 
            this.lbBuySellValue.AutoSize = true;
            this.lbBuySellValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBuySellValue.Location = new System.Drawing.Point(129, 98);
            this.lbBuySellValue.Name = "lbBuySellValue";
            this.lbBuySellValue.Size = new System.Drawing.Size(63, 14);
            this.lbBuySellValue.TabIndex = 21;
            this.lbBuySellValue.Text = "收货(买)";
            // 
            // lbTradeType
            // 
            this.lbTradeType.AutoSize = true;
            this.lbTradeType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTradeType.Location = new System.Drawing.Point(129, 40);
            this.lbTradeType.Name = "lbTradeType";
            this.lbTradeType.Size = new System.Drawing.Size(77, 14);
            this.lbTradeType.TabIndex = 20;
            this.lbTradeType.Text = "现货可回购";
            // 
            // lbCommodity
            // 
            this.lbCommodity.AutoSize = true;
            this.lbCommodity.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCommodity.Location = new System.Drawing.Point(129, 4);
            this.lbCommodity.Name = "lbCommodity";
            this.lbCommodity.Size = new System.Drawing.Size(70, 14);
            this.lbCommodity.TabIndex = 19;
            this.lbCommodity.Text = "黄金100克";
            // 
            // labelCommodity
            // 
            this.labelCommodity.AutoSize = true;
            this.labelCommodity.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCommodity.Location = new System.Drawing.Point(22, 8);
            this.labelCommodity.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCommodity.Name = "labelCommodity";
            this.labelCommodity.Size = new System.Drawing.Size(52, 14);
            this.labelCommodity.TabIndex = 17;
            this.labelCommodity.Text = "商品：";
            // 
            // labelBuySell
            // 
            this.labelBuySell.AutoSize = true;
            this.labelBuySell.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelBuySell.Location = new System.Drawing.Point(22, 98);
            this.labelBuySell.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelBuySell.Name = "labelBuySell";
            this.labelBuySell.Size = new System.Drawing.Size(52, 14);
            this.labelBuySell.TabIndex = 16;
            this.labelBuySell.Text = "方向：";
            // 
            // labTraderType
            // 
            this.labTraderType.AutoSize = true;
            this.labTraderType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTraderType.Location = new System.Drawing.Point(20, 40);
            this.labTraderType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labTraderType.Name = "labTraderType";
            this.labTraderType.Size = new System.Drawing.Size(82, 14);
            this.labTraderType.TabIndex = 15;
            this.labTraderType.Text = "交易类型：";
            // 
            // labTraderBottom
            // 
            this.labTraderBottom.Location = new System.Drawing.Point(2, 157);
            this.labTraderBottom.Name = "labTraderBottom";
            this.labTraderBottom.Size = new System.Drawing.Size(338, 2);
            this.labTraderBottom.TabIndex = 10;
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
            this.cboCommodity.Size = new System.Drawing.Size(224, 20);
            this.cboCommodity.Style = OwnDrawControl.ControlStyleEnum.Default;
            this.cboCommodity.TabIndex = 2;
            this.cboCommodity.TextPadValue = 3;
            this.cboCommodity.Visible = false;
            this.cboCommodity.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommodity_SelectedIndexChanged);
            // 
            // labCommodity
            // 
            this.labCommodity.AutoSize = true;
            this.labCommodity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labCommodity.Location = new System.Drawing.Point(18, 37);
            this.labCommodity.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labCommodity.Name = "labCommodity";
            this.labCommodity.Size = new System.Drawing.Size(59, 12);
            this.labCommodity.TabIndex = 7;
            this.labCommodity.Text = "商     品";
            this.labCommodity.Visible = false;
            // 
            // rdoButtonSell
            // 
            this.rdoButtonSell.AutoSize = true;
            this.rdoButtonSell.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoButtonSell.ForeColor = System.Drawing.Color.White;
            this.rdoButtonSell.Location = new System.Drawing.Point(166, 67);
            this.rdoButtonSell.Name = "rdoButtonSell";
            this.rdoButtonSell.Size = new System.Drawing.Size(47, 16);
            this.rdoButtonSell.TabIndex = 4;
            this.rdoButtonSell.Text = "卖出";
            this.rdoButtonSell.UseVisualStyleBackColor = true;
            this.rdoButtonSell.Visible = false;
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
            this.rdoButtonBuy.Size = new System.Drawing.Size(47, 16);
            this.rdoButtonBuy.TabIndex = 3;
            this.rdoButtonBuy.TabStop = true;
            this.rdoButtonBuy.Text = "买入";
            this.rdoButtonBuy.UseVisualStyleBackColor = true;
            this.rdoButtonBuy.Visible = false;
            this.rdoButtonBuy.CheckedChanged += new System.EventHandler(this.radioButtonBuy_CheckedChanged);
            // 
            // labBuySell
            // 
            this.labBuySell.AutoSize = true;
            this.labBuySell.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labBuySell.Location = new System.Drawing.Point(18, 67);
            this.labBuySell.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labBuySell.Name = "labBuySell";
            this.labBuySell.Size = new System.Drawing.Size(59, 12);
            this.labBuySell.TabIndex = 3;
            this.labBuySell.Text = "方     向";
            this.labBuySell.Visible = false;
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
            this.txtDetails.Size = new System.Drawing.Size(224, 21);
            this.txtDetails.TabIndex = 6;
            this.txtDetails.Visible = false;
            // 
            // labDetail
            // 
            this.labDetail.AutoEllipsis = true;
            this.labDetail.AutoSize = true;
            this.labDetail.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDetail.Location = new System.Drawing.Point(18, 127);
            this.labDetail.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labDetail.Name = "labDetail";
            this.labDetail.Size = new System.Drawing.Size(59, 12);
            this.labDetail.TabIndex = 0;
            this.labDetail.Text = "明     细";
            this.labDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labDetail.Visible = false;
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
            this.cboTradeType.Size = new System.Drawing.Size(224, 20);
            this.cboTradeType.Style = OwnDrawControl.ControlStyleEnum.Default;
            this.cboTradeType.TabIndex = 1;
            this.cboTradeType.TextPadValue = 3;
            this.cboTradeType.Visible = false;
            this.cboTradeType.SelectedIndexChanged += new System.EventHandler(this.comboBoxTradeType_SelectedIndexChanged);
            // 
            // labelTradeType
            // 
            this.labelTradeType.AutoSize = true;
            this.labelTradeType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTradeType.Location = new System.Drawing.Point(18, 7);
            this.labelTradeType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTradeType.Name = "labelTradeType";
            this.labelTradeType.Size = new System.Drawing.Size(53, 12);
            this.labelTradeType.TabIndex = 0;
            this.labelTradeType.Text = "交易类型";
            this.labelTradeType.Visible = false;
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
            this.btnCancel.Style = OwnDrawControl.ControlStyleEnum.Default;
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
            this.btnSubmit.Style = OwnDrawControl.ControlStyleEnum.Default;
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
            this.chkBoxConfirm.Size = new System.Drawing.Size(84, 16);
            this.chkBoxConfirm.TabIndex = 208;
            this.chkBoxConfirm.Text = "下单前确认";
            this.chkBoxConfirm.UseVisualStyleBackColor = true;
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
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // BuyBackForm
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
            this.Name = "BuyBackForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "回购";
            this.Load += new System.EventHandler(this.CloseOrder_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CloseOrder_KeyDown);
            this.Controls.SetChildIndex(this.panClose, 0);
            this.panClose.ResumeLayout(false);
            this.panClose.PerformLayout();
            this.pnlS.ResumeLayout(false);
            this.pnlS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownFSJC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownDianCha)).EndInit();
            this.pnlX.ResumeLayout(false);
            this.pnlX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownZY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUpDownZS)).EndInit();
            this.pnlTrade.ResumeLayout(false);
            this.pnlTrade.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.gbMask.ResumeLayout(false);
            this.gbMask.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panClose;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnCancel;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnSubmit;
        private System.Windows.Forms.CheckBox chkBoxConfirm;
        private System.Windows.Forms.Panel pnlS;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox cboTrader;
        private System.Windows.Forms.Label labelTrader;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx nudUpDownFSJC;
        private System.Windows.Forms.CheckBox chkBoxFSJC;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx nudUpDownDianCha;
        private System.Windows.Forms.TextBox txtBoxSHQ;
        private System.Windows.Forms.CheckBox chkBoxDianCha;
        private System.Windows.Forms.Panel gbMask;
        private System.Windows.Forms.Label labMask;
        private System.Windows.Forms.Panel pnlX;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox cboValidTime;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox txtBoxXHQ;
        private System.Windows.Forms.Label labPeriod;
        private System.Windows.Forms.CheckBox checkBoxZY;
        private System.Windows.Forms.CheckBox checkBoxZS;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox txtBoxZY;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox txtBoxZS;
        private System.Windows.Forms.Label labelZY;
        private System.Windows.Forms.Label labelZS;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx nudUpDownZY;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx nudUpDownZS;
        private System.Windows.Forms.Panel pnlTrade;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboCommodity;
        private System.Windows.Forms.Label labCommodity;
        private System.Windows.Forms.RadioButton rdoButtonSell;
        private System.Windows.Forms.RadioButton rdoButtonBuy;
        private System.Windows.Forms.Label labBuySell;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox txtDetails;
        private System.Windows.Forms.Label labDetail;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx cboTradeType;
        private System.Windows.Forms.Label labelTradeType;
        private System.Windows.Forms.Label labXBottom;
        private System.Windows.Forms.Label labTraderBottom;
        private System.Windows.Forms.Label labSBottom;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labOtherID;
        private System.Windows.Forms.Label lbOtherID;
        private System.Windows.Forms.Label lbBuySellValue;
        private System.Windows.Forms.Label lbTradeType;
        private System.Windows.Forms.Label lbCommodity;
        private System.Windows.Forms.Label labelCommodity;
        private System.Windows.Forms.Label labelBuySell;
        private System.Windows.Forms.Label labTraderType;
        private System.Windows.Forms.Label lbPriceValue;
        private System.Windows.Forms.Label lbPrice;
        private System.Windows.Forms.Label labelQtyScope;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnMax;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx nudUpDownQty;
        private System.Windows.Forms.Label labQty;
        private System.Windows.Forms.Label lbCurPriceValue;
        private System.Windows.Forms.Label lbCurPirce;
        private System.Windows.Forms.Label lbBackNumValue;
        private System.Windows.Forms.Label lbBackNum;
        private System.Windows.Forms.Label lbHoldNoValue;
        private System.Windows.Forms.Label lbHoldTo;
        private System.Windows.Forms.Label lbHoldPriceValue;
        private System.Windows.Forms.Label lbHoldPrice;
        private System.Windows.Forms.CheckBox chkIsPartTrade;
    }
}
