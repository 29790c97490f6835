namespace BillView.MyControl
{
    partial class SplitBillQuery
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
            this.tabSplitBill = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // tabSplitBill
            // 
            this.tabSplitBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSplitBill.Location = new System.Drawing.Point(0, 0);
            this.tabSplitBill.Name = "tabSplitBill";
            this.tabSplitBill.Size = new System.Drawing.Size(750, 335);
            this.tabSplitBill.TabIndex = 0;
            // 
            // SplitBillQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabSplitBill);
            this.Name = "SplitBillQuery";
            this.Size = new System.Drawing.Size(750, 335);
            this.Load += new System.EventHandler(this.SplitBillQuery_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabSplitBill;
    }
}
