namespace BillView.MyControl
{
    partial class UnRegisterBillQuery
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvUnRegisterBill = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage();
            this.contextMenuStripUnRegisterBill = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // dgvUnRegisterBill
            // 
            this.dgvUnRegisterBill.BtnMouseOverColor = System.Drawing.Color.Black;
            this.dgvUnRegisterBill.DataSource = null;
            this.dgvUnRegisterBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUnRegisterBill.EnablePerPage = false;
            this.dgvUnRegisterBill.HasTotalRow = false;
            this.dgvUnRegisterBill.IsShowTotalRow = false;
            this.dgvUnRegisterBill.Location = new System.Drawing.Point(0, 0);
            this.dgvUnRegisterBill.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.dgvUnRegisterBill.Name = "dgvUnRegisterBill";
            this.dgvUnRegisterBill.NumPerPage = 10;
            this.dgvUnRegisterBill.Size = new System.Drawing.Size(750, 335);
            this.dgvUnRegisterBill.TabIndex = 0;
            // 
            // contextMenuStripUnRegisterBill
            // 
            this.contextMenuStripUnRegisterBill.Name = "contextMenuStripUnRegisterBill";
            // 
            // UnRegisterBillQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvUnRegisterBill);
            this.Name = "UnRegisterBillQuery";
            this.Size = new System.Drawing.Size(750, 335);
            this.Load += new System.EventHandler(this.UnRegisterBillQuery_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage dgvUnRegisterBill;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripUnRegisterBill;
    }
}
