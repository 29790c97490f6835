namespace BillView.MyControl
{
    partial class RegisterBillApply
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterBillApply));
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnReset = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnQuery = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.txtBillID = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.labBillID = new System.Windows.Forms.Label();
            this.dgvRegisterBillApply = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage();
            this.contextMenuStripUnRegisterBill = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.btnReset);
            this.pnlFilter.Controls.Add(this.btnQuery);
            this.pnlFilter.Controls.Add(txtBillID);
            this.pnlFilter.Controls.Add(this.labBillID);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(750, 45);
            this.pnlFilter.TabIndex = 9;
            // 
            // btnReset
            // 
            this.btnReset.Angle = 0;
            this.btnReset.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReset.BackgroundImage")));
            this.btnReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReset.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnReset.BrushColorTop = System.Drawing.Color.Blue;
            this.btnReset.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnReset.FilletRadius = 2;
            this.btnReset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.btnReset.FlatAppearance.BorderSize = 0;
            this.btnReset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.ForeColor = System.Drawing.Color.White;
            this.btnReset.IsSpecialBackColor = false;
            this.btnReset.Location = new System.Drawing.Point(323, 11);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(58, 23);
            this.btnReset.Style = OwnDrawControl.ControlStyleEnum.IconButton;
            this.btnReset.TabIndex = 141;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Angle = 2;
            this.btnQuery.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnQuery.BrushColorTop = System.Drawing.Color.Blue;
            this.btnQuery.FilletBackColor = System.Drawing.SystemColors.Control;
            this.btnQuery.FilletRadius = 2;
            this.btnQuery.IsSpecialBackColor = false;
            this.btnQuery.Location = new System.Drawing.Point(228, 11);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.Style = OwnDrawControl.ControlStyleEnum.IconButton;
            this.btnQuery.TabIndex = 9;
            this.btnQuery.Text = "立即搜索";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txtBillID
            // 
            this.txtBillID.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtBillID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillID.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.Onlynum;
            this.txtBillID.Location = new System.Drawing.Point(105, 11);
            this.txtBillID.Multiline = true;
            this.txtBillID.Name = "txtBillID";
            this.txtBillID.Size = new System.Drawing.Size(118, 21);
            this.txtBillID.TabIndex = 8;
            this.txtBillID.TextMargin = new System.Windows.Forms.Padding(1);
            this.txtBillID.WordWrap = false;
            this.txtBillID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBillID_KeyPress);
            // 
            // labBillID
            // 
            this.labBillID.AutoSize = true;
            this.labBillID.Location = new System.Drawing.Point(8, 16);
            this.labBillID.Name = "labBillID";
            this.labBillID.Size = new System.Drawing.Size(77, 12);
            this.labBillID.TabIndex = 7;
            this.labBillID.Text = "仓单申请号：";
            this.labBillID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvRegisterBillApply
            // 
            this.dgvRegisterBillApply.BtnMouseOverColor = System.Drawing.Color.Black;
            this.dgvRegisterBillApply.DataSource = null;
            this.dgvRegisterBillApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRegisterBillApply.EnablePerPage = false;
            this.dgvRegisterBillApply.HasTotalRow = false;
            this.dgvRegisterBillApply.IsShowTotalRow = false;
            this.dgvRegisterBillApply.Location = new System.Drawing.Point(0, 45);
            this.dgvRegisterBillApply.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.dgvRegisterBillApply.Name = "dgvRegisterBillApply";
            this.dgvRegisterBillApply.NumPerPage = 10;
            this.dgvRegisterBillApply.Size = new System.Drawing.Size(750, 290);
            this.dgvRegisterBillApply.TabIndex = 10;
            // 
            // contextMenuStripUnRegisterBill
            // 
            this.contextMenuStripUnRegisterBill.Name = "contextMenuStripUnRegisterBill";
            this.contextMenuStripUnRegisterBill.Size = new System.Drawing.Size(61, 4);
            // 
            // RegisterBillApply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvRegisterBillApply);
            this.Controls.Add(this.pnlFilter);
            this.Name = "RegisterBillApply";
            this.Size = new System.Drawing.Size(750, 335);
            this.Load += new System.EventHandler(this.RegisterBillApplyQuery_Load);
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage dgvRegisterBillApply;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripUnRegisterBill;
        private System.Windows.Forms.Panel pnlFilter;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox txtBillID;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnQuery;
        private System.Windows.Forms.Label labBillID;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnReset;

    }
}
