namespace BillView.MyControl
{
    partial class RegisterBillQuery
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
            this.tabRegisterBill = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // tabRegisterBill
            // 
            this.tabRegisterBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabRegisterBill.Location = new System.Drawing.Point(0, 0);
            this.tabRegisterBill.Name = "tabRegisterBill";
            this.tabRegisterBill.Size = new System.Drawing.Size(750, 335);
            this.tabRegisterBill.TabIndex = 0;
            // 
            // RegisterBillQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabRegisterBill);
            this.Name = "RegisterBillQuery";
            this.Size = new System.Drawing.Size(750, 335);
            this.Load += new System.EventHandler(this.RegisterBillQuery_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabRegisterBill;
    }
}
