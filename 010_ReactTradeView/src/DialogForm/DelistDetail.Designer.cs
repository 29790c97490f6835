namespace ReactTradeView.DialogForm
{
    partial class DelistDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnContext = new System.Windows.Forms.Panel();
            this.lbLastDayValue = new System.Windows.Forms.Label();
            this.lbWarehouseValue = new System.Windows.Forms.Label();
            this.lbBusinessMenValue = new System.Windows.Forms.Label();
            this.lbPremiumValue = new System.Windows.Forms.Label();
            this.lbLastDay = new System.Windows.Forms.Label();
            this.lbWarehouse = new System.Windows.Forms.Label();
            this.lbBusinessMen = new System.Windows.Forms.Label();
            this.lbPremium = new System.Windows.Forms.Label();
            this.lbBrandNameValue = new System.Windows.Forms.Label();
            this.laBrandName = new System.Windows.Forms.Label();
            this.gbDeliveryLateFees = new OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel();
            this.lbResidueValue = new System.Windows.Forms.Label();
            this.lbResidue = new System.Windows.Forms.Label();
            this.lblbDeliveryEnableDayValue = new System.Windows.Forms.Label();
            this.lbDeliveryEnableDay = new System.Windows.Forms.Label();
            this.lbTradeTypeValue = new System.Windows.Forms.Label();
            this.lbTradeType = new System.Windows.Forms.Label();
            this.lbQualityValue = new System.Windows.Forms.Label();
            this.lbQuality = new System.Windows.Forms.Label();
            this.lbCommodityUnitValue = new System.Windows.Forms.Label();
            this.lbCommodityUnit = new System.Windows.Forms.Label();
            this.lbBuySellValue = new System.Windows.Forms.Label();
            this.lbBuySell = new System.Windows.Forms.Label();
            this.lbCommodityValue = new System.Windows.Forms.Label();
            this.lbCommodity = new System.Windows.Forms.Label();
            this.lbOtherIDValue = new System.Windows.Forms.Label();
            this.lbOtherID = new System.Windows.Forms.Label();
            this.tp = new System.Windows.Forms.ToolTip(this.components);
            this.pnContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnContext
            // 
            this.pnContext.Controls.Add(this.lbLastDayValue);
            this.pnContext.Controls.Add(this.lbWarehouseValue);
            this.pnContext.Controls.Add(this.lbBusinessMenValue);
            this.pnContext.Controls.Add(this.lbPremiumValue);
            this.pnContext.Controls.Add(this.lbLastDay);
            this.pnContext.Controls.Add(this.lbWarehouse);
            this.pnContext.Controls.Add(this.lbBusinessMen);
            this.pnContext.Controls.Add(this.lbPremium);
            this.pnContext.Controls.Add(this.lbBrandNameValue);
            this.pnContext.Controls.Add(this.laBrandName);
            this.pnContext.Controls.Add(this.gbDeliveryLateFees);
            this.pnContext.Controls.Add(this.lbResidueValue);
            this.pnContext.Controls.Add(this.lbResidue);
            this.pnContext.Controls.Add(this.lblbDeliveryEnableDayValue);
            this.pnContext.Controls.Add(this.lbDeliveryEnableDay);
            this.pnContext.Controls.Add(this.lbTradeTypeValue);
            this.pnContext.Controls.Add(this.lbTradeType);
            this.pnContext.Controls.Add(this.lbQualityValue);
            this.pnContext.Controls.Add(this.lbQuality);
            this.pnContext.Controls.Add(this.lbCommodityUnitValue);
            this.pnContext.Controls.Add(this.lbCommodityUnit);
            this.pnContext.Controls.Add(this.lbBuySellValue);
            this.pnContext.Controls.Add(this.lbBuySell);
            this.pnContext.Controls.Add(this.lbCommodityValue);
            this.pnContext.Controls.Add(this.lbCommodity);
            this.pnContext.Controls.Add(this.lbOtherIDValue);
            this.pnContext.Controls.Add(this.lbOtherID);
            this.pnContext.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnContext.Location = new System.Drawing.Point(1, 28);
            this.pnContext.Name = "pnContext";
            this.pnContext.Size = new System.Drawing.Size(584, 390);
            this.pnContext.TabIndex = 9;
            // 
            // lbLastDayValue
            // 
            this.lbLastDayValue.AutoSize = true;
            this.lbLastDayValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLastDayValue.Location = new System.Drawing.Point(474, 148);
            this.lbLastDayValue.Name = "lbLastDayValue";
            this.lbLastDayValue.Size = new System.Drawing.Size(77, 14);
            this.lbLastDayValue.TabIndex = 76;
            this.lbLastDayValue.Text = "2019-01-23";
            // 
            // lbWarehouseValue
            // 
            this.lbWarehouseValue.AutoSize = true;
            this.lbWarehouseValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbWarehouseValue.Location = new System.Drawing.Point(256, 148);
            this.lbWarehouseValue.Name = "lbWarehouseValue";
            this.lbWarehouseValue.Size = new System.Drawing.Size(28, 14);
            this.lbWarehouseValue.TabIndex = 75;
            this.lbWarehouseValue.Text = "001";
            // 
            // lbBusinessMenValue
            // 
            this.lbBusinessMenValue.AutoSize = true;
            this.lbBusinessMenValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBusinessMenValue.Location = new System.Drawing.Point(89, 148);
            this.lbBusinessMenValue.Name = "lbBusinessMenValue";
            this.lbBusinessMenValue.Size = new System.Drawing.Size(42, 14);
            this.lbBusinessMenValue.TabIndex = 74;
            this.lbBusinessMenValue.Text = "02121";
            // 
            // lbPremiumValue
            // 
            this.lbPremiumValue.AutoSize = true;
            this.lbPremiumValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPremiumValue.Location = new System.Drawing.Point(495, 122);
            this.lbPremiumValue.Name = "lbPremiumValue";
            this.lbPremiumValue.Size = new System.Drawing.Size(28, 14);
            this.lbPremiumValue.TabIndex = 73;
            this.lbPremiumValue.Text = "110";
            // 
            // lbLastDay
            // 
            this.lbLastDay.AutoSize = true;
            this.lbLastDay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbLastDay.Location = new System.Drawing.Point(378, 148);
            this.lbLastDay.Name = "lbLastDay";
            this.lbLastDay.Size = new System.Drawing.Size(97, 14);
            this.lbLastDay.TabIndex = 72;
            this.lbLastDay.Text = "最后交易日：";
            // 
            // lbWarehouse
            // 
            this.lbWarehouse.AutoSize = true;
            this.lbWarehouse.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbWarehouse.Location = new System.Drawing.Point(198, 148);
            this.lbWarehouse.Name = "lbWarehouse";
            this.lbWarehouse.Size = new System.Drawing.Size(52, 14);
            this.lbWarehouse.TabIndex = 71;
            this.lbWarehouse.Text = "仓库：";
            // 
            // lbBusinessMen
            // 
            this.lbBusinessMen.AutoSize = true;
            this.lbBusinessMen.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbBusinessMen.Location = new System.Drawing.Point(9, 148);
            this.lbBusinessMen.Name = "lbBusinessMen";
            this.lbBusinessMen.Size = new System.Drawing.Size(52, 14);
            this.lbBusinessMen.TabIndex = 70;
            this.lbBusinessMen.Text = "产商：";
            // 
            // lbPremium
            // 
            this.lbPremium.AutoSize = true;
            this.lbPremium.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbPremium.Location = new System.Drawing.Point(362, 122);
            this.lbPremium.Name = "lbPremium";
            this.lbPremium.Size = new System.Drawing.Size(127, 14);
            this.lbPremium.TabIndex = 69;
            this.lbPremium.Text = "当日交收升贴水：";
            // 
            // lbBrandNameValue
            // 
            this.lbBrandNameValue.AutoSize = true;
            this.lbBrandNameValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBrandNameValue.Location = new System.Drawing.Point(247, 122);
            this.lbBrandNameValue.Name = "lbBrandNameValue";
            this.lbBrandNameValue.Size = new System.Drawing.Size(49, 14);
            this.lbBrandNameValue.TabIndex = 68;
            this.lbBrandNameValue.Text = "100001";
            // 
            // laBrandName
            // 
            this.laBrandName.AutoSize = true;
            this.laBrandName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.laBrandName.Location = new System.Drawing.Point(189, 122);
            this.laBrandName.Name = "laBrandName";
            this.laBrandName.Size = new System.Drawing.Size(52, 14);
            this.laBrandName.TabIndex = 67;
            this.laBrandName.Text = "牌号：";
            // 
            // gbDeliveryLateFees
            // 
            this.gbDeliveryLateFees.Alpha = 255;
            this.gbDeliveryLateFees.BorderColor = System.Drawing.Color.Empty;
            this.gbDeliveryLateFees.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gbDeliveryLateFees.BorderWidth = 1;
            this.gbDeliveryLateFees.Location = new System.Drawing.Point(34, 227);
            this.gbDeliveryLateFees.MouseMoveColor = System.Drawing.Color.Empty;
            this.gbDeliveryLateFees.Name = "gbDeliveryLateFees";
            this.gbDeliveryLateFees.Size = new System.Drawing.Size(489, 100);
            this.gbDeliveryLateFees.TabIndex = 64;
            // 
            // lbResidueValue
            // 
            this.lbResidueValue.AutoSize = true;
            this.lbResidueValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbResidueValue.Location = new System.Drawing.Point(97, 122);
            this.lbResidueValue.Name = "lbResidueValue";
            this.lbResidueValue.Size = new System.Drawing.Size(35, 14);
            this.lbResidueValue.TabIndex = 62;
            this.lbResidueValue.Text = "6820";
            // 
            // lbResidue
            // 
            this.lbResidue.AutoSize = true;
            this.lbResidue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbResidue.Location = new System.Drawing.Point(9, 122);
            this.lbResidue.Name = "lbResidue";
            this.lbResidue.Size = new System.Drawing.Size(82, 14);
            this.lbResidue.TabIndex = 61;
            this.lbResidue.Text = "剩余数量：";
            // 
            // lblbDeliveryEnableDayValue
            // 
            this.lblbDeliveryEnableDayValue.AutoSize = true;
            this.lblbDeliveryEnableDayValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblbDeliveryEnableDayValue.Location = new System.Drawing.Point(292, 77);
            this.lblbDeliveryEnableDayValue.Name = "lblbDeliveryEnableDayValue";
            this.lblbDeliveryEnableDayValue.Size = new System.Drawing.Size(77, 14);
            this.lblbDeliveryEnableDayValue.TabIndex = 60;
            this.lblbDeliveryEnableDayValue.Text = "现货可回购";
            // 
            // lbDeliveryEnableDay
            // 
            this.lbDeliveryEnableDay.AutoSize = true;
            this.lbDeliveryEnableDay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbDeliveryEnableDay.Location = new System.Drawing.Point(189, 78);
            this.lbDeliveryEnableDay.Name = "lbDeliveryEnableDay";
            this.lbDeliveryEnableDay.Size = new System.Drawing.Size(97, 14);
            this.lbDeliveryEnableDay.TabIndex = 59;
            this.lbDeliveryEnableDay.Text = "交收宽限天：";
            // 
            // lbTradeTypeValue
            // 
            this.lbTradeTypeValue.AutoSize = true;
            this.lbTradeTypeValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTradeTypeValue.Location = new System.Drawing.Point(495, 35);
            this.lbTradeTypeValue.Name = "lbTradeTypeValue";
            this.lbTradeTypeValue.Size = new System.Drawing.Size(77, 14);
            this.lbTradeTypeValue.TabIndex = 58;
            this.lbTradeTypeValue.Text = "现货可回购";
            // 
            // lbTradeType
            // 
            this.lbTradeType.AutoSize = true;
            this.lbTradeType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbTradeType.Location = new System.Drawing.Point(407, 35);
            this.lbTradeType.Name = "lbTradeType";
            this.lbTradeType.Size = new System.Drawing.Size(82, 14);
            this.lbTradeType.TabIndex = 57;
            this.lbTradeType.Text = "交易类型：";
            // 
            // lbQualityValue
            // 
            this.lbQualityValue.AutoSize = true;
            this.lbQualityValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbQualityValue.Location = new System.Drawing.Point(97, 172);
            this.lbQualityValue.MaximumSize = new System.Drawing.Size(380, 0);
            this.lbQualityValue.Name = "lbQualityValue";
            this.lbQualityValue.Size = new System.Drawing.Size(378, 28);
            this.lbQualityValue.TabIndex = 56;
            this.lbQualityValue.Text = "符合国际GB/T 1420-2004 SM-Pd99.95规定，其中银含量不低于99.95%。";
            this.lbQualityValue.TextChanged += new System.EventHandler(this.lbQualityValue_TextChanged);
            this.lbQualityValue.MouseEnter += new System.EventHandler(this.lbQualityValue_MouseEnter);
            // 
            // lbQuality
            // 
            this.lbQuality.AutoSize = true;
            this.lbQuality.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbQuality.Location = new System.Drawing.Point(9, 172);
            this.lbQuality.Name = "lbQuality";
            this.lbQuality.Size = new System.Drawing.Size(82, 14);
            this.lbQuality.TabIndex = 55;
            this.lbQuality.Text = "质量标准：";
            // 
            // lbCommodityUnitValue
            // 
            this.lbCommodityUnitValue.AutoSize = true;
            this.lbCommodityUnitValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCommodityUnitValue.Location = new System.Drawing.Point(516, 78);
            this.lbCommodityUnitValue.Name = "lbCommodityUnitValue";
            this.lbCommodityUnitValue.Size = new System.Drawing.Size(35, 14);
            this.lbCommodityUnitValue.TabIndex = 54;
            this.lbCommodityUnitValue.Text = "100g";
            // 
            // lbCommodityUnit
            // 
            this.lbCommodityUnit.AutoSize = true;
            this.lbCommodityUnit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCommodityUnit.Location = new System.Drawing.Point(431, 78);
            this.lbCommodityUnit.Name = "lbCommodityUnit";
            this.lbCommodityUnit.Size = new System.Drawing.Size(75, 14);
            this.lbCommodityUnit.TabIndex = 53;
            this.lbCommodityUnit.Text = "产品单位:";
            // 
            // lbBuySellValue
            // 
            this.lbBuySellValue.AutoSize = true;
            this.lbBuySellValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBuySellValue.Location = new System.Drawing.Point(68, 78);
            this.lbBuySellValue.Name = "lbBuySellValue";
            this.lbBuySellValue.Size = new System.Drawing.Size(63, 14);
            this.lbBuySellValue.TabIndex = 52;
            this.lbBuySellValue.Text = "收货(买)";
            // 
            // lbBuySell
            // 
            this.lbBuySell.AutoSize = true;
            this.lbBuySell.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbBuySell.Location = new System.Drawing.Point(9, 77);
            this.lbBuySell.Name = "lbBuySell";
            this.lbBuySell.Size = new System.Drawing.Size(52, 14);
            this.lbBuySell.TabIndex = 51;
            this.lbBuySell.Text = "方向：";
            // 
            // lbCommodityValue
            // 
            this.lbCommodityValue.AutoSize = true;
            this.lbCommodityValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCommodityValue.Location = new System.Drawing.Point(275, 33);
            this.lbCommodityValue.Name = "lbCommodityValue";
            this.lbCommodityValue.Size = new System.Drawing.Size(70, 14);
            this.lbCommodityValue.TabIndex = 50;
            this.lbCommodityValue.Text = "黄金100克";
            // 
            // lbCommodity
            // 
            this.lbCommodity.AutoSize = true;
            this.lbCommodity.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCommodity.Location = new System.Drawing.Point(189, 32);
            this.lbCommodity.Name = "lbCommodity";
            this.lbCommodity.Size = new System.Drawing.Size(82, 14);
            this.lbCommodity.TabIndex = 49;
            this.lbCommodity.Text = "产品名称：";
            // 
            // lbOtherIDValue
            // 
            this.lbOtherIDValue.AutoSize = true;
            this.lbOtherIDValue.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOtherIDValue.Location = new System.Drawing.Point(111, 32);
            this.lbOtherIDValue.Name = "lbOtherIDValue";
            this.lbOtherIDValue.Size = new System.Drawing.Size(28, 14);
            this.lbOtherIDValue.TabIndex = 48;
            this.lbOtherIDValue.Text = "110";
            // 
            // lbOtherID
            // 
            this.lbOtherID.AutoSize = true;
            this.lbOtherID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOtherID.Location = new System.Drawing.Point(9, 31);
            this.lbOtherID.Name = "lbOtherID";
            this.lbOtherID.Size = new System.Drawing.Size(97, 14);
            this.lbOtherID.TabIndex = 47;
            this.lbOtherID.Text = "挂牌方编号：";
            // 
            // DelistDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 419);
            this.Controls.Add(this.pnContext);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Name = "DelistDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DelistDetail";
            this.Load += new System.EventHandler(this.DelistDetail_Load);
            this.Controls.SetChildIndex(this.pnContext, 0);
            this.pnContext.ResumeLayout(false);
            this.pnContext.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnContext;
        private System.Windows.Forms.Label lbResidueValue;
        private System.Windows.Forms.Label lbResidue;
        private System.Windows.Forms.Label lblbDeliveryEnableDayValue;
        private System.Windows.Forms.Label lbDeliveryEnableDay;
        private System.Windows.Forms.Label lbTradeTypeValue;
        private System.Windows.Forms.Label lbTradeType;
        private System.Windows.Forms.Label lbQualityValue;
        private System.Windows.Forms.Label lbQuality;
        private System.Windows.Forms.Label lbCommodityUnitValue;
        private System.Windows.Forms.Label lbCommodityUnit;
        private System.Windows.Forms.Label lbBuySellValue;
        private System.Windows.Forms.Label lbBuySell;
        private System.Windows.Forms.Label lbCommodityValue;
        private System.Windows.Forms.Label lbCommodity;
        private System.Windows.Forms.Label lbOtherIDValue;
        private System.Windows.Forms.Label lbOtherID;
        private OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel gbDeliveryLateFees;
        private System.Windows.Forms.ToolTip tp;
        private System.Windows.Forms.Label lbLastDayValue;
        private System.Windows.Forms.Label lbWarehouseValue;
        private System.Windows.Forms.Label lbBusinessMenValue;
        private System.Windows.Forms.Label lbPremiumValue;
        private System.Windows.Forms.Label lbLastDay;
        private System.Windows.Forms.Label lbWarehouse;
        private System.Windows.Forms.Label lbBusinessMen;
        private System.Windows.Forms.Label lbPremium;
        private System.Windows.Forms.Label lbBrandNameValue;
        private System.Windows.Forms.Label laBrandName;
    }
}
