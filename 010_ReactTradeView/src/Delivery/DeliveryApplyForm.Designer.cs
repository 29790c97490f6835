namespace ReactTradeView.Delivery
{
    partial class DeliveryApplyForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panDeliveryApply = new System.Windows.Forms.Panel();
            this.lblPriceValue = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblDayPremiumValue = new System.Windows.Forms.Label();
            this.lblDayPremium = new System.Windows.Forms.Label();
            this.lblTotalValue = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.labHoldCountValue = new System.Windows.Forms.Label();
            this.labHoldCount = new System.Windows.Forms.Label();
            this.labUnitValue = new System.Windows.Forms.Label();
            this.labUnit = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.labAlreadySelectCountValue = new System.Windows.Forms.Label();
            this.labAlreadySelectCount = new System.Windows.Forms.Label();
            this.labAlreadySelectBillValue = new System.Windows.Forms.Label();
            this.labAlreadySelectBill = new System.Windows.Forms.Label();
            this.labDeliveryQtyValue = new System.Windows.Forms.Label();
            this.labBuySellValue = new System.Windows.Forms.Label();
            this.labBuySell = new System.Windows.Forms.Label();
            this.labCommodityNameValue = new System.Windows.Forms.Label();
            this.labCommodityName = new System.Windows.Forms.Label();
            this.labDeliveryQty = new System.Windows.Forms.Label();
            this.labHoldIDValue = new System.Windows.Forms.Label();
            this.labHoldID = new System.Windows.Forms.Label();
            this.labDeliveryApply = new System.Windows.Forms.Label();
            this.dgvDeliveryBill = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.btnApply = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnClose = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panDeliveryApply.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryBill)).BeginInit();
            this.SuspendLayout();
            // 
            // panDeliveryApply
            // 
            this.panDeliveryApply.Controls.Add(this.lblPriceValue);
            this.panDeliveryApply.Controls.Add(this.lblPrice);
            this.panDeliveryApply.Controls.Add(this.lblDayPremiumValue);
            this.panDeliveryApply.Controls.Add(this.lblDayPremium);
            this.panDeliveryApply.Controls.Add(this.lblTotalValue);
            this.panDeliveryApply.Controls.Add(this.lblTotal);
            this.panDeliveryApply.Controls.Add(this.labHoldCountValue);
            this.panDeliveryApply.Controls.Add(this.labHoldCount);
            this.panDeliveryApply.Controls.Add(this.labUnitValue);
            this.panDeliveryApply.Controls.Add(this.labUnit);
            this.panDeliveryApply.Controls.Add(this.button2);
            this.panDeliveryApply.Controls.Add(this.button1);
            this.panDeliveryApply.Controls.Add(this.labAlreadySelectCountValue);
            this.panDeliveryApply.Controls.Add(this.labAlreadySelectCount);
            this.panDeliveryApply.Controls.Add(this.labAlreadySelectBillValue);
            this.panDeliveryApply.Controls.Add(this.labAlreadySelectBill);
            this.panDeliveryApply.Controls.Add(this.labDeliveryQtyValue);
            this.panDeliveryApply.Controls.Add(this.labBuySellValue);
            this.panDeliveryApply.Controls.Add(this.labBuySell);
            this.panDeliveryApply.Controls.Add(this.labCommodityNameValue);
            this.panDeliveryApply.Controls.Add(this.labCommodityName);
            this.panDeliveryApply.Controls.Add(this.labDeliveryQty);
            this.panDeliveryApply.Controls.Add(this.labHoldIDValue);
            this.panDeliveryApply.Controls.Add(this.labHoldID);
            this.panDeliveryApply.Controls.Add(this.labDeliveryApply);
            this.panDeliveryApply.Controls.Add(this.dgvDeliveryBill);
            this.panDeliveryApply.Controls.Add(this.btnApply);
            this.panDeliveryApply.Controls.Add(this.btnClose);
            this.panDeliveryApply.Location = new System.Drawing.Point(0, 26);
            this.panDeliveryApply.Name = "panDeliveryApply";
            this.panDeliveryApply.Size = new System.Drawing.Size(400, 500);
            this.panDeliveryApply.TabIndex = 10;
            // 
            // lblPriceValue
            // 
            this.lblPriceValue.AutoSize = true;
            this.lblPriceValue.Location = new System.Drawing.Point(95, 219);
            this.lblPriceValue.Name = "lblPriceValue";
            this.lblPriceValue.Size = new System.Drawing.Size(11, 12);
            this.lblPriceValue.TabIndex = 165;
            this.lblPriceValue.Text = "0";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(28, 219);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(41, 12);
            this.lblPrice.TabIndex = 164;
            this.lblPrice.Text = "价格：";
            // 
            // lblDayPremiumValue
            // 
            this.lblDayPremiumValue.AutoSize = true;
            this.lblDayPremiumValue.Location = new System.Drawing.Point(98, 196);
            this.lblDayPremiumValue.Name = "lblDayPremiumValue";
            this.lblDayPremiumValue.Size = new System.Drawing.Size(11, 12);
            this.lblDayPremiumValue.TabIndex = 161;
            this.lblDayPremiumValue.Text = "0";
            // 
            // lblDayPremium
            // 
            this.lblDayPremium.AutoSize = true;
            this.lblDayPremium.Location = new System.Drawing.Point(31, 196);
            this.lblDayPremium.Name = "lblDayPremium";
            this.lblDayPremium.Size = new System.Drawing.Size(53, 12);
            this.lblDayPremium.TabIndex = 160;
            this.lblDayPremium.Text = "升贴水：";
            // 
            // lblTotalValue
            // 
            this.lblTotalValue.AutoSize = true;
            this.lblTotalValue.Location = new System.Drawing.Point(301, 196);
            this.lblTotalValue.Name = "lblTotalValue";
            this.lblTotalValue.Size = new System.Drawing.Size(11, 12);
            this.lblTotalValue.TabIndex = 159;
            this.lblTotalValue.Text = "0";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(212, 196);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(53, 12);
            this.lblTotal.TabIndex = 158;
            this.lblTotal.Text = "总货款：";
            // 
            // labHoldCountValue
            // 
            this.labHoldCountValue.AutoSize = true;
            this.labHoldCountValue.Location = new System.Drawing.Point(300, 106);
            this.labHoldCountValue.Name = "labHoldCountValue";
            this.labHoldCountValue.Size = new System.Drawing.Size(11, 12);
            this.labHoldCountValue.TabIndex = 155;
            this.labHoldCountValue.Text = "0";
            // 
            // labHoldCount
            // 
            this.labHoldCount.AutoSize = true;
            this.labHoldCount.Location = new System.Drawing.Point(212, 106);
            this.labHoldCount.Name = "labHoldCount";
            this.labHoldCount.Size = new System.Drawing.Size(65, 12);
            this.labHoldCount.TabIndex = 154;
            this.labHoldCount.Text = "合同数量：";
            // 
            // labUnitValue
            // 
            this.labUnitValue.AutoSize = true;
            this.labUnitValue.Location = new System.Drawing.Point(98, 165);
            this.labUnitValue.Name = "labUnitValue";
            this.labUnitValue.Size = new System.Drawing.Size(11, 12);
            this.labUnitValue.TabIndex = 153;
            this.labUnitValue.Text = "0";
            // 
            // labUnit
            // 
            this.labUnit.AutoSize = true;
            this.labUnit.Location = new System.Drawing.Point(31, 165);
            this.labUnit.Name = "labUnit";
            this.labUnit.Size = new System.Drawing.Size(65, 12);
            this.labUnit.TabIndex = 152;
            this.labUnit.Text = "交易单位：";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(267, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 149;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(172, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 148;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labAlreadySelectCountValue
            // 
            this.labAlreadySelectCountValue.AutoSize = true;
            this.labAlreadySelectCountValue.Location = new System.Drawing.Point(300, 139);
            this.labAlreadySelectCountValue.Name = "labAlreadySelectCountValue";
            this.labAlreadySelectCountValue.Size = new System.Drawing.Size(11, 12);
            this.labAlreadySelectCountValue.TabIndex = 147;
            this.labAlreadySelectCountValue.Text = "0";
            // 
            // labAlreadySelectCount
            // 
            this.labAlreadySelectCount.AutoSize = true;
            this.labAlreadySelectCount.Location = new System.Drawing.Point(211, 140);
            this.labAlreadySelectCount.Name = "labAlreadySelectCount";
            this.labAlreadySelectCount.Size = new System.Drawing.Size(65, 12);
            this.labAlreadySelectCount.TabIndex = 146;
            this.labAlreadySelectCount.Text = "已选数量：";
            // 
            // labAlreadySelectBillValue
            // 
            this.labAlreadySelectBillValue.AutoSize = true;
            this.labAlreadySelectBillValue.Location = new System.Drawing.Point(103, 137);
            this.labAlreadySelectBillValue.Name = "labAlreadySelectBillValue";
            this.labAlreadySelectBillValue.Size = new System.Drawing.Size(11, 12);
            this.labAlreadySelectBillValue.TabIndex = 145;
            this.labAlreadySelectBillValue.Text = "0";
            // 
            // labAlreadySelectBill
            // 
            this.labAlreadySelectBill.AutoSize = true;
            this.labAlreadySelectBill.Location = new System.Drawing.Point(28, 137);
            this.labAlreadySelectBill.Name = "labAlreadySelectBill";
            this.labAlreadySelectBill.Size = new System.Drawing.Size(65, 12);
            this.labAlreadySelectBill.TabIndex = 144;
            this.labAlreadySelectBill.Text = "已选仓单：";
            // 
            // labDeliveryQtyValue
            // 
            this.labDeliveryQtyValue.AutoSize = true;
            this.labDeliveryQtyValue.Location = new System.Drawing.Point(301, 165);
            this.labDeliveryQtyValue.Name = "labDeliveryQtyValue";
            this.labDeliveryQtyValue.Size = new System.Drawing.Size(11, 12);
            this.labDeliveryQtyValue.TabIndex = 143;
            this.labDeliveryQtyValue.Text = "0";
            // 
            // labBuySellValue
            // 
            this.labBuySellValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labBuySellValue.AutoSize = true;
            this.labBuySellValue.Location = new System.Drawing.Point(97, 106);
            this.labBuySellValue.Name = "labBuySellValue";
            this.labBuySellValue.Size = new System.Drawing.Size(29, 12);
            this.labBuySellValue.TabIndex = 142;
            this.labBuySellValue.Text = "买入";
            // 
            // labBuySell
            // 
            this.labBuySell.AutoSize = true;
            this.labBuySell.Location = new System.Drawing.Point(28, 106);
            this.labBuySell.Name = "labBuySell";
            this.labBuySell.Size = new System.Drawing.Size(47, 12);
            this.labBuySell.TabIndex = 141;
            this.labBuySell.Text = "买/卖：";
            // 
            // labCommodityNameValue
            // 
            this.labCommodityNameValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labCommodityNameValue.AutoSize = true;
            this.labCommodityNameValue.Location = new System.Drawing.Point(313, 68);
            this.labCommodityNameValue.Name = "labCommodityNameValue";
            this.labCommodityNameValue.Size = new System.Drawing.Size(29, 12);
            this.labCommodityNameValue.TabIndex = 140;
            this.labCommodityNameValue.Text = "商品";
            // 
            // labCommodityName
            // 
            this.labCommodityName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labCommodityName.AutoSize = true;
            this.labCommodityName.Location = new System.Drawing.Point(212, 68);
            this.labCommodityName.Name = "labCommodityName";
            this.labCommodityName.Size = new System.Drawing.Size(65, 12);
            this.labCommodityName.TabIndex = 139;
            this.labCommodityName.Text = "商品名称：";
            // 
            // labDeliveryQty
            // 
            this.labDeliveryQty.AutoSize = true;
            this.labDeliveryQty.Location = new System.Drawing.Point(212, 165);
            this.labDeliveryQty.Name = "labDeliveryQty";
            this.labDeliveryQty.Size = new System.Drawing.Size(65, 12);
            this.labDeliveryQty.TabIndex = 138;
            this.labDeliveryQty.Text = "交收数量：";
            // 
            // labHoldIDValue
            // 
            this.labHoldIDValue.AutoSize = true;
            this.labHoldIDValue.Location = new System.Drawing.Point(103, 67);
            this.labHoldIDValue.Name = "labHoldIDValue";
            this.labHoldIDValue.Size = new System.Drawing.Size(23, 12);
            this.labHoldIDValue.TabIndex = 137;
            this.labHoldIDValue.Text = "172";
            // 
            // labHoldID
            // 
            this.labHoldID.AutoSize = true;
            this.labHoldID.Location = new System.Drawing.Point(28, 67);
            this.labHoldID.Name = "labHoldID";
            this.labHoldID.Size = new System.Drawing.Size(65, 12);
            this.labHoldID.TabIndex = 136;
            this.labHoldID.Text = "合同单号：";
            // 
            // labDeliveryApply
            // 
            this.labDeliveryApply.AutoSize = true;
            this.labDeliveryApply.Location = new System.Drawing.Point(62, 31);
            this.labDeliveryApply.Name = "labDeliveryApply";
            this.labDeliveryApply.Size = new System.Drawing.Size(53, 12);
            this.labDeliveryApply.TabIndex = 135;
            this.labDeliveryApply.Text = "交收信息";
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
            this.dgvDeliveryBill.Location = new System.Drawing.Point(12, 234);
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
            this.dgvDeliveryBill.Size = new System.Drawing.Size(376, 165);
            this.dgvDeliveryBill.TabIndex = 98;
            this.dgvDeliveryBill.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDeliveryBill_CellMouseDown);
            this.dgvDeliveryBill.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDeliveryBill_CellMouseUp);
            // 
            // btnApply
            // 
            this.btnApply.Angle = 0;
            this.btnApply.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnApply.BrushColorTop = System.Drawing.Color.Blue;
            this.btnApply.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnApply.FilletRadius = 0;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.IsSpecialBackColor = false;
            this.btnApply.Location = new System.Drawing.Point(64, 424);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(131, 23);
            this.btnApply.Style = OwnDrawControl.ControlStyleEnum.DrawDIY;
            this.btnApply.TabIndex = 94;
            this.btnApply.Text = "确认交收并支付货款";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Angle = 0;
            this.btnClose.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnClose.BrushColorTop = System.Drawing.Color.Blue;
            this.btnClose.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnClose.FilletRadius = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.IsSpecialBackColor = false;
            this.btnClose.Location = new System.Drawing.Point(201, 424);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Style = OwnDrawControl.ControlStyleEnum.DrawDIY;
            this.btnClose.TabIndex = 95;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DeliveryApplyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 500);
            this.Controls.Add(this.panDeliveryApply);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeliveryApplyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DeliveryApply";
            this.Load += new System.EventHandler(this.DeliveryApply_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DeliveryApplyForm_KeyDown);
            this.Controls.SetChildIndex(this.panDeliveryApply, 0);
            this.panDeliveryApply.ResumeLayout(false);
            this.panDeliveryApply.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryBill)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panDeliveryApply;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnClose;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnApply;
        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dgvDeliveryBill;
        private System.Windows.Forms.Label labDeliveryQtyValue;
        private System.Windows.Forms.Label labBuySellValue;
        private System.Windows.Forms.Label labBuySell;
        private System.Windows.Forms.Label labCommodityNameValue;
        private System.Windows.Forms.Label labCommodityName;
        private System.Windows.Forms.Label labDeliveryQty;
        private System.Windows.Forms.Label labHoldIDValue;
        private System.Windows.Forms.Label labHoldID;
        private System.Windows.Forms.Label labDeliveryApply;
        private System.Windows.Forms.Label labAlreadySelectCountValue;
        private System.Windows.Forms.Label labAlreadySelectCount;
        private System.Windows.Forms.Label labAlreadySelectBillValue;
        private System.Windows.Forms.Label labAlreadySelectBill;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labUnit;
        private System.Windows.Forms.Label labHoldCountValue;
        private System.Windows.Forms.Label labHoldCount;
        private System.Windows.Forms.Label labUnitValue;
        private System.Windows.Forms.Label lblPriceValue;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblDayPremiumValue;
        private System.Windows.Forms.Label lblDayPremium;
        private System.Windows.Forms.Label lblTotalValue;
        private System.Windows.Forms.Label lblTotal;

    }
}
