namespace BillView.MyControl
{
    partial class AlreadOutBillQuery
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
            this.dgvAlreadOutBill = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage();
            this.contextMenuStripAlreadOutBill = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // dgvAlreadOutBill
            // 
            this.dgvAlreadOutBill.BtnMouseOverColor = System.Drawing.Color.Black;
            this.dgvAlreadOutBill.DataSource = null;
            this.dgvAlreadOutBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAlreadOutBill.EnablePerPage = false;
            this.dgvAlreadOutBill.HasTotalRow = false;
            this.dgvAlreadOutBill.IsShowTotalRow = false;
            this.dgvAlreadOutBill.Location = new System.Drawing.Point(0, 0);
            this.dgvAlreadOutBill.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.dgvAlreadOutBill.Name = "dgvAlreadOutBill";
            this.dgvAlreadOutBill.NumPerPage = 10;
            this.dgvAlreadOutBill.Size = new System.Drawing.Size(750, 335);
            this.dgvAlreadOutBill.TabIndex = 0;
            // 
            // contextMenuStripAlreadOutBill
            // 
            this.contextMenuStripAlreadOutBill.Name = "contextMenuStripAlreadOutBill";
            // 
            // AlreadOutBillQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvAlreadOutBill);
            this.Name = "AlreadOutBillQuery";
            this.Size = new System.Drawing.Size(750, 335);
            this.Load += new System.EventHandler(this.AlreadOutBillQuery_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage dgvAlreadOutBill;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAlreadOutBill;
    }
}
