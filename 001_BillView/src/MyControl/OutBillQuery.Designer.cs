namespace BillView.MyControl
{
    partial class OutBillQuery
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
            this.dgvOutBillApply = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage();
            this.SuspendLayout();
            // 
            // dgvOutBillApply
            // 
            this.dgvOutBillApply.BtnMouseOverColor = System.Drawing.Color.Black;
            this.dgvOutBillApply.DataSource = null;
            this.dgvOutBillApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOutBillApply.EnablePerPage = false;
            this.dgvOutBillApply.HasTotalRow = false;
            this.dgvOutBillApply.IsShowTotalRow = false;
            this.dgvOutBillApply.Location = new System.Drawing.Point(0, 0);
            this.dgvOutBillApply.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.dgvOutBillApply.Name = "dgvOutBillApply";
            this.dgvOutBillApply.NumPerPage = 10;
            this.dgvOutBillApply.Size = new System.Drawing.Size(750, 335);
            this.dgvOutBillApply.TabIndex = 0;
            // 
            // OutBillQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvOutBillApply);
            this.Name = "OutBillQuery";
            this.Size = new System.Drawing.Size(750, 335);
            this.Load += new System.EventHandler(this.OutBillQuery_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridViewPage dgvOutBillApply;
    }
}
