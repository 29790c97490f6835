namespace ReactTradeView.DialogForm
{
    partial class DelistDelivery
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnContext = new System.Windows.Forms.Panel();
            this.dgvDeliveryBill = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.nudDianCha = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.chkDianCha = new System.Windows.Forms.CheckBox();
            this.chkPartTrade = new System.Windows.Forms.CheckBox();
            this.btnCancel = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnDelivery = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.lbSurplusDelistQtyValue = new System.Windows.Forms.Label();
            this.lbSurplusDelistQty = new System.Windows.Forms.Label();
            this.lblbExpectDeliveryValue = new System.Windows.Forms.Label();
            this.lblbExpectDelivery = new System.Windows.Forms.Label();
            this.lbExpectValue = new System.Windows.Forms.Label();
            this.lbExpect = new System.Windows.Forms.Label();
            this.btnMax = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.numericUpDownQty = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.lbDeliveryQty = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.lbDeliveryWay = new System.Windows.Forms.Label();
            this.lbDeliveryValue = new System.Windows.Forms.Label();
            this.lbDeliveryPrice = new System.Windows.Forms.Label();
            this.lbCommodityUnitValue = new System.Windows.Forms.Label();
            this.lbCommodityUnit = new System.Windows.Forms.Label();
            this.lbMinDeliveryValue = new System.Windows.Forms.Label();
            this.lbMinDelivery = new System.Windows.Forms.Label();
            this.lbQualityValue = new System.Windows.Forms.Label();
            this.lbQuality = new System.Windows.Forms.Label();
            this.lbBuySellValue = new System.Windows.Forms.Label();
            this.lbBuySell = new System.Windows.Forms.Label();
            this.lbCommodityValue = new System.Windows.Forms.Label();
            this.lbCommodity = new System.Windows.Forms.Label();
            this.lbOtherIDValue = new System.Windows.Forms.Label();
            this.lbOtherID = new System.Windows.Forms.Label();
            this.tp = new System.Windows.Forms.ToolTip(this.components);
            this.pnContext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDianCha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQty)).BeginInit();
            this.SuspendLayout();
            // 
            // pnContext
            // 
            this.pnContext.Controls.Add(this.dgvDeliveryBill);
            this.pnContext.Controls.Add(this.nudDianCha);
            this.pnContext.Controls.Add(this.chkDianCha);
            this.pnContext.Controls.Add(this.chkPartTrade);
            this.pnContext.Controls.Add(this.btnCancel);
            this.pnContext.Controls.Add(this.btnDelivery);
            this.pnContext.Controls.Add(this.lbSurplusDelistQtyValue);
            this.pnContext.Controls.Add(this.lbSurplusDelistQty);
            this.pnContext.Controls.Add(this.lblbExpectDeliveryValue);
            this.pnContext.Controls.Add(this.lblbExpectDelivery);
            this.pnContext.Controls.Add(this.lbExpectValue);
            this.pnContext.Controls.Add(this.lbExpect);
            this.pnContext.Controls.Add(this.btnMax);
            this.pnContext.Controls.Add(this.numericUpDownQty);
            this.pnContext.Controls.Add(this.lbDeliveryQty);
            this.pnContext.Controls.Add(this.radioButton2);
            this.pnContext.Controls.Add(this.radioButton1);
            this.pnContext.Controls.Add(this.lbDeliveryWay);
            this.pnContext.Controls.Add(this.lbDeliveryValue);
            this.pnContext.Controls.Add(this.lbDeliveryPrice);
            this.pnContext.Controls.Add(this.lbCommodityUnitValue);
            this.pnContext.Controls.Add(this.lbCommodityUnit);
            this.pnContext.Controls.Add(this.lbMinDeliveryValue);
            this.pnContext.Controls.Add(this.lbMinDelivery);
            this.pnContext.Controls.Add(this.lbQualityValue);
            this.pnContext.Controls.Add(this.lbQuality);
            this.pnContext.Controls.Add(this.lbBuySellValue);
            this.pnContext.Controls.Add(this.lbBuySell);
            this.pnContext.Controls.Add(this.lbCommodityValue);
            this.pnContext.Controls.Add(this.lbCommodity);
            this.pnContext.Controls.Add(this.lbOtherIDValue);
            this.pnContext.Controls.Add(this.lbOtherID);
            this.pnContext.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnContext.Location = new System.Drawing.Point(1, 29);
            this.pnContext.Name = "pnContext";
            this.pnContext.Size = new System.Drawing.Size(570, 750);
            this.pnContext.TabIndex = 9;
            // 
            // dgvDeliveryBill
            // 
            this.dgvDeliveryBill.AllowUserToAddRows = false;
            this.dgvDeliveryBill.AllowUserToDeleteRows = false;
            this.dgvDeliveryBill.AllowUserToOrderColumns = true;
            this.dgvDeliveryBill.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvDeliveryBill.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDeliveryBill.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvDeliveryBill.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDeliveryBill.ColumnBorderColor = System.Drawing.Color.White;
            this.dgvDeliveryBill.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(111)))), ((int)(((byte)(166)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDeliveryBill.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDeliveryBill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9.5F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDeliveryBill.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDeliveryBill.EnableHeadersVisualStyles = false;
            this.dgvDeliveryBill.IsScrollHVisible = true;
            this.dgvDeliveryBill.Location = new System.Drawing.Point(64, 418);
            this.dgvDeliveryBill.MultiSelect = false;
            this.dgvDeliveryBill.Name = "dgvDeliveryBill";
            this.dgvDeliveryBill.ReadOnly = true;
            this.dgvDeliveryBill.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvDeliveryBill.RowHeadersVisible = false;
            this.dgvDeliveryBill.RowHeadersWidth = 23;
            this.dgvDeliveryBill.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvDeliveryBill.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDeliveryBill.RowTemplate.Height = 23;
            this.dgvDeliveryBill.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDeliveryBill.Size = new System.Drawing.Size(376, 198);
            this.dgvDeliveryBill.TabIndex = 101;
            // 
            // nudDianCha
            // 
            this.nudDianCha.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nudDianCha.BackColor = System.Drawing.SystemColors.Window;
            this.nudDianCha.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudDianCha.Enabled = false;
            this.nudDianCha.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudDianCha.Location = new System.Drawing.Point(247, 365);
            this.nudDianCha.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudDianCha.Name = "nudDianCha";
            this.nudDianCha.Size = new System.Drawing.Size(83, 23);
            this.nudDianCha.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.nudDianCha.TabIndex = 63;
            this.nudDianCha.Visible = false;
            // 
            // chkDianCha
            // 
            this.chkDianCha.Location = new System.Drawing.Point(36, 365);
            this.chkDianCha.Name = "chkDianCha";
            this.chkDianCha.Size = new System.Drawing.Size(210, 23);
            this.chkDianCha.TabIndex = 62;
            this.chkDianCha.Text = "允许成交价和报价的最大点差";
            this.chkDianCha.UseVisualStyleBackColor = true;
            this.chkDianCha.Visible = false;
            this.chkDianCha.CheckedChanged += new System.EventHandler(this.chkDianCha_CheckedChanged);
            // 
            // chkPartTrade
            // 
            this.chkPartTrade.AutoSize = true;
            this.chkPartTrade.Location = new System.Drawing.Point(36, 271);
            this.chkPartTrade.Name = "chkPartTrade";
            this.chkPartTrade.Size = new System.Drawing.Size(264, 16);
            this.chkPartTrade.TabIndex = 61;
            this.chkPartTrade.Text = "允许委托摘牌量大于可摘牌数量时，部分成交";
            this.chkPartTrade.UseVisualStyleBackColor = true;
            this.chkPartTrade.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Angle = 0;
            this.btnCancel.AutoSize = true;
            this.btnCancel.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnCancel.BrushColorTop = System.Drawing.Color.Blue;
            this.btnCancel.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.IsSpecialBackColor = false;
            this.btnCancel.Location = new System.Drawing.Point(301, 312);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(108, 25);
            this.btnCancel.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnCancel.TabIndex = 60;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelivery
            // 
            this.btnDelivery.Angle = 0;
            this.btnDelivery.AutoSize = true;
            this.btnDelivery.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnDelivery.BrushColorTop = System.Drawing.Color.Blue;
            this.btnDelivery.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnDelivery.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelivery.IsSpecialBackColor = false;
            this.btnDelivery.Location = new System.Drawing.Point(110, 312);
            this.btnDelivery.Name = "btnDelivery";
            this.btnDelivery.Size = new System.Drawing.Size(108, 25);
            this.btnDelivery.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnDelivery.TabIndex = 59;
            this.btnDelivery.Text = "交收申请";
            this.btnDelivery.UseVisualStyleBackColor = true;
            this.btnDelivery.Click += new System.EventHandler(this.btnDelivery_Click);
            // 
            // lbSurplusDelistQtyValue
            // 
            this.lbSurplusDelistQtyValue.AutoSize = true;
            this.lbSurplusDelistQtyValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSurplusDelistQtyValue.Location = new System.Drawing.Point(293, 131);
            this.lbSurplusDelistQtyValue.Name = "lbSurplusDelistQtyValue";
            this.lbSurplusDelistQtyValue.Size = new System.Drawing.Size(21, 14);
            this.lbSurplusDelistQtyValue.TabIndex = 58;
            this.lbSurplusDelistQtyValue.Text = "10";
            // 
            // lbSurplusDelistQty
            // 
            this.lbSurplusDelistQty.AutoSize = true;
            this.lbSurplusDelistQty.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSurplusDelistQty.Location = new System.Drawing.Point(163, 131);
            this.lbSurplusDelistQty.Name = "lbSurplusDelistQty";
            this.lbSurplusDelistQty.Size = new System.Drawing.Size(120, 14);
            this.lbSurplusDelistQty.TabIndex = 57;
            this.lbSurplusDelistQty.Text = "当前可摘牌数量:";
            // 
            // lblbExpectDeliveryValue
            // 
            this.lblbExpectDeliveryValue.AutoSize = true;
            this.lblbExpectDeliveryValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblbExpectDeliveryValue.Location = new System.Drawing.Point(512, 228);
            this.lblbExpectDeliveryValue.Name = "lblbExpectDeliveryValue";
            this.lblbExpectDeliveryValue.Size = new System.Drawing.Size(42, 14);
            this.lblbExpectDeliveryValue.TabIndex = 56;
            this.lblbExpectDeliveryValue.Text = "100Kg";
            // 
            // lblbExpectDelivery
            // 
            this.lblbExpectDelivery.AutoSize = true;
            this.lblbExpectDelivery.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblbExpectDelivery.Location = new System.Drawing.Point(394, 230);
            this.lblbExpectDelivery.Name = "lblbExpectDelivery";
            this.lblbExpectDelivery.Size = new System.Drawing.Size(112, 14);
            this.lblbExpectDelivery.TabIndex = 55;
            this.lblbExpectDelivery.Text = "预计交收重量：";
            // 
            // lbExpectValue
            // 
            this.lbExpectValue.AutoSize = true;
            this.lbExpectValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbExpectValue.Location = new System.Drawing.Point(348, 230);
            this.lbExpectValue.Name = "lbExpectValue";
            this.lbExpectValue.Size = new System.Drawing.Size(35, 14);
            this.lbExpectValue.TabIndex = 54;
            this.lbExpectValue.Text = "1000";
            // 
            // lbExpect
            // 
            this.lbExpect.AutoSize = true;
            this.lbExpect.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbExpect.Location = new System.Drawing.Point(278, 229);
            this.lbExpect.Name = "lbExpect";
            this.lbExpect.Size = new System.Drawing.Size(82, 14);
            this.lbExpect.TabIndex = 53;
            this.lbExpect.Text = "预计货款：";
            // 
            // btnMax
            // 
            this.btnMax.Angle = 0;
            this.btnMax.AutoSize = true;
            this.btnMax.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnMax.BrushColorTop = System.Drawing.Color.Blue;
            this.btnMax.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnMax.IsSpecialBackColor = false;
            this.btnMax.Location = new System.Drawing.Point(217, 225);
            this.btnMax.Name = "btnMax";
            this.btnMax.Size = new System.Drawing.Size(56, 23);
            this.btnMax.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.btnMax.TabIndex = 52;
            this.btnMax.Text = "最大";
            this.btnMax.UseVisualStyleBackColor = true;
            this.btnMax.Click += new System.EventHandler(this.btnMax_Click);
            // 
            // numericUpDownQty
            // 
            this.numericUpDownQty.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.numericUpDownQty.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDownQty.Location = new System.Drawing.Point(107, 225);
            this.numericUpDownQty.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDownQty.Name = "numericUpDownQty";
            this.numericUpDownQty.Size = new System.Drawing.Size(101, 21);
            this.numericUpDownQty.Style = OwnDrawControl.ControlStyleEnum.Blue;
            this.numericUpDownQty.TabIndex = 51;
            this.numericUpDownQty.ValueChanged += new System.EventHandler(this.numericUpDownQty_ValueChanged);
            this.numericUpDownQty.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownQty_KeyUp);
            // 
            // lbDeliveryQty
            // 
            this.lbDeliveryQty.AutoSize = true;
            this.lbDeliveryQty.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDeliveryQty.Location = new System.Drawing.Point(23, 227);
            this.lbDeliveryQty.Name = "lbDeliveryQty";
            this.lbDeliveryQty.Size = new System.Drawing.Size(82, 14);
            this.lbDeliveryQty.TabIndex = 50;
            this.lbDeliveryQty.Text = "合同数量：";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Enabled = false;
            this.radioButton2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton2.Location = new System.Drawing.Point(383, 176);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(81, 18);
            this.radioButton2.TabIndex = 49;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "线下交收";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Enabled = false;
            this.radioButton1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton1.Location = new System.Drawing.Point(286, 176);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(81, 18);
            this.radioButton1.TabIndex = 48;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "线上交收";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // lbDeliveryWay
            // 
            this.lbDeliveryWay.AutoSize = true;
            this.lbDeliveryWay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDeliveryWay.Location = new System.Drawing.Point(198, 178);
            this.lbDeliveryWay.Name = "lbDeliveryWay";
            this.lbDeliveryWay.Size = new System.Drawing.Size(82, 14);
            this.lbDeliveryWay.TabIndex = 47;
            this.lbDeliveryWay.Text = "交收方式：";
            // 
            // lbDeliveryValue
            // 
            this.lbDeliveryValue.AutoSize = true;
            this.lbDeliveryValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDeliveryValue.Location = new System.Drawing.Point(107, 178);
            this.lbDeliveryValue.Name = "lbDeliveryValue";
            this.lbDeliveryValue.Size = new System.Drawing.Size(35, 14);
            this.lbDeliveryValue.TabIndex = 46;
            this.lbDeliveryValue.Text = "4422";
            // 
            // lbDeliveryPrice
            // 
            this.lbDeliveryPrice.AutoSize = true;
            this.lbDeliveryPrice.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDeliveryPrice.Location = new System.Drawing.Point(22, 178);
            this.lbDeliveryPrice.Name = "lbDeliveryPrice";
            this.lbDeliveryPrice.Size = new System.Drawing.Size(75, 14);
            this.lbDeliveryPrice.TabIndex = 45;
            this.lbDeliveryPrice.Text = "交收价格:";
            // 
            // lbCommodityUnitValue
            // 
            this.lbCommodityUnitValue.AutoSize = true;
            this.lbCommodityUnitValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCommodityUnitValue.Location = new System.Drawing.Point(107, 130);
            this.lbCommodityUnitValue.Name = "lbCommodityUnitValue";
            this.lbCommodityUnitValue.Size = new System.Drawing.Size(35, 14);
            this.lbCommodityUnitValue.TabIndex = 44;
            this.lbCommodityUnitValue.Text = "100g";
            // 
            // lbCommodityUnit
            // 
            this.lbCommodityUnit.AutoSize = true;
            this.lbCommodityUnit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCommodityUnit.Location = new System.Drawing.Point(22, 130);
            this.lbCommodityUnit.Name = "lbCommodityUnit";
            this.lbCommodityUnit.Size = new System.Drawing.Size(75, 14);
            this.lbCommodityUnit.TabIndex = 43;
            this.lbCommodityUnit.Text = "商品单位:";
            // 
            // lbMinDeliveryValue
            // 
            this.lbMinDeliveryValue.AutoSize = true;
            this.lbMinDeliveryValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMinDeliveryValue.Location = new System.Drawing.Point(464, 131);
            this.lbMinDeliveryValue.Name = "lbMinDeliveryValue";
            this.lbMinDeliveryValue.Size = new System.Drawing.Size(42, 14);
            this.lbMinDeliveryValue.TabIndex = 42;
            this.lbMinDeliveryValue.Text = "1000g";
            this.lbMinDeliveryValue.Visible = false;
            // 
            // lbMinDelivery
            // 
            this.lbMinDelivery.AutoSize = true;
            this.lbMinDelivery.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMinDelivery.Location = new System.Drawing.Point(357, 131);
            this.lbMinDelivery.Name = "lbMinDelivery";
            this.lbMinDelivery.Size = new System.Drawing.Size(105, 14);
            this.lbMinDelivery.TabIndex = 41;
            this.lbMinDelivery.Text = "最小交收单位:";
            this.lbMinDelivery.Visible = false;
            // 
            // lbQualityValue
            // 
            this.lbQualityValue.AutoSize = true;
            this.lbQualityValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbQualityValue.Location = new System.Drawing.Point(108, 76);
            this.lbQualityValue.Name = "lbQualityValue";
            this.lbQualityValue.Size = new System.Drawing.Size(448, 14);
            this.lbQualityValue.TabIndex = 40;
            this.lbQualityValue.Text = "符合国际GB/T 1420-2004 SM-Pd99.95规定，其中银含量不低于99.95%。";
            this.lbQualityValue.TextChanged += new System.EventHandler(this.lbQualityValue_TextChanged);
            this.lbQualityValue.MouseEnter += new System.EventHandler(this.lbQualityValue_MouseEnter);
            // 
            // lbQuality
            // 
            this.lbQuality.AutoSize = true;
            this.lbQuality.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbQuality.Location = new System.Drawing.Point(20, 76);
            this.lbQuality.Name = "lbQuality";
            this.lbQuality.Size = new System.Drawing.Size(82, 14);
            this.lbQuality.TabIndex = 39;
            this.lbQuality.Text = "质量标准：";
            // 
            // lbBuySellValue
            // 
            this.lbBuySellValue.AutoSize = true;
            this.lbBuySellValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBuySellValue.Location = new System.Drawing.Point(469, 32);
            this.lbBuySellValue.Name = "lbBuySellValue";
            this.lbBuySellValue.Size = new System.Drawing.Size(63, 14);
            this.lbBuySellValue.TabIndex = 38;
            this.lbBuySellValue.Text = "收货(买)";
            // 
            // lbBuySell
            // 
            this.lbBuySell.AutoSize = true;
            this.lbBuySell.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBuySell.Location = new System.Drawing.Point(410, 31);
            this.lbBuySell.Name = "lbBuySell";
            this.lbBuySell.Size = new System.Drawing.Size(52, 14);
            this.lbBuySell.TabIndex = 37;
            this.lbBuySell.Text = "方向：";
            // 
            // lbCommodityValue
            // 
            this.lbCommodityValue.AutoSize = true;
            this.lbCommodityValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCommodityValue.Location = new System.Drawing.Point(285, 31);
            this.lbCommodityValue.Name = "lbCommodityValue";
            this.lbCommodityValue.Size = new System.Drawing.Size(70, 14);
            this.lbCommodityValue.TabIndex = 36;
            this.lbCommodityValue.Text = "黄金100克";
            // 
            // lbCommodity
            // 
            this.lbCommodity.AutoSize = true;
            this.lbCommodity.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCommodity.Location = new System.Drawing.Point(199, 30);
            this.lbCommodity.Name = "lbCommodity";
            this.lbCommodity.Size = new System.Drawing.Size(82, 14);
            this.lbCommodity.TabIndex = 35;
            this.lbCommodity.Text = "商品名称：";
            // 
            // lbOtherIDValue
            // 
            this.lbOtherIDValue.AutoSize = true;
            this.lbOtherIDValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOtherIDValue.Location = new System.Drawing.Point(121, 30);
            this.lbOtherIDValue.Name = "lbOtherIDValue";
            this.lbOtherIDValue.Size = new System.Drawing.Size(28, 14);
            this.lbOtherIDValue.TabIndex = 34;
            this.lbOtherIDValue.Text = "110";
            // 
            // lbOtherID
            // 
            this.lbOtherID.AutoSize = true;
            this.lbOtherID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOtherID.Location = new System.Drawing.Point(19, 29);
            this.lbOtherID.Name = "lbOtherID";
            this.lbOtherID.Size = new System.Drawing.Size(97, 14);
            this.lbOtherID.TabIndex = 33;
            this.lbOtherID.Text = "挂牌方编号：";
            // 
            // DelistDelivery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 780);
            this.Controls.Add(this.pnContext);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Name = "DelistDelivery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DelistDelivery";
            this.Load += new System.EventHandler(this.DelistDelivery_Load);
            this.Controls.SetChildIndex(this.pnContext, 0);
            this.pnContext.ResumeLayout(false);
            this.pnContext.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDianCha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQty)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnContext;
        private System.Windows.Forms.Label lbSurplusDelistQtyValue;
        private System.Windows.Forms.Label lbSurplusDelistQty;
        private System.Windows.Forms.Label lblbExpectDeliveryValue;
        private System.Windows.Forms.Label lblbExpectDelivery;
        private System.Windows.Forms.Label lbExpectValue;
        private System.Windows.Forms.Label lbExpect;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnMax;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx numericUpDownQty;
        private System.Windows.Forms.Label lbDeliveryQty;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label lbDeliveryWay;
        private System.Windows.Forms.Label lbDeliveryValue;
        private System.Windows.Forms.Label lbDeliveryPrice;
        private System.Windows.Forms.Label lbCommodityUnitValue;
        private System.Windows.Forms.Label lbCommodityUnit;
        private System.Windows.Forms.Label lbMinDeliveryValue;
        private System.Windows.Forms.Label lbMinDelivery;
        private System.Windows.Forms.Label lbQualityValue;
        private System.Windows.Forms.Label lbQuality;
        private System.Windows.Forms.Label lbBuySellValue;
        private System.Windows.Forms.Label lbBuySell;
        private System.Windows.Forms.Label lbCommodityValue;
        private System.Windows.Forms.Label lbCommodity;
        private System.Windows.Forms.Label lbOtherIDValue;
        private System.Windows.Forms.Label lbOtherID;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnCancel;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnDelivery;
        private System.Windows.Forms.CheckBox chkPartTrade;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx nudDianCha;
        private System.Windows.Forms.CheckBox chkDianCha;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvDeliveryBill;
        private System.Windows.Forms.ToolTip tp;
    }
}
