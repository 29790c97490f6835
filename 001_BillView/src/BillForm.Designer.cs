namespace BillView
{
    partial class BillForm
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

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.AlreadOutBill = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.OutBillApply = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.SplitBill = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.RegisterBill = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.UnRegisterBill = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.pnlBill = new System.Windows.Forms.Panel();
            this.SysTimeQuery = new System.Windows.Forms.Timer(this.components);
            this.RegisterBillApply = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.RegisterBillApply);
            this.pnlTop.Controls.Add(this.AlreadOutBill);
            this.pnlTop.Controls.Add(this.OutBillApply);
            this.pnlTop.Controls.Add(this.SplitBill);
            this.pnlTop.Controls.Add(this.RegisterBill);
            this.pnlTop.Controls.Add(this.UnRegisterBill);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(768, 60);
            this.pnlTop.TabIndex = 0;
            // 
            // AlreadOutBill
            // 
            this.AlreadOutBill.Angle = 0;
            this.AlreadOutBill.BrushColorBottom = System.Drawing.Color.Empty;
            this.AlreadOutBill.BrushColorTop = System.Drawing.Color.Blue;
            this.AlreadOutBill.FilletBackColor = System.Drawing.SystemColors.Control;
            this.AlreadOutBill.FilletRadius = 0;
            this.AlreadOutBill.FlatAppearance.BorderSize = 0;
            this.AlreadOutBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AlreadOutBill.IsSpecialBackColor = false;
            this.AlreadOutBill.Location = new System.Drawing.Point(620, -1);
            this.AlreadOutBill.Name = "AlreadOutBill";
            this.AlreadOutBill.Size = new System.Drawing.Size(130, 61);
            this.AlreadOutBill.Style = OwnDrawControl.ControlStyleEnum.Common;
            this.AlreadOutBill.TabIndex = 10;
            this.AlreadOutBill.Text = "已出库仓单";
            this.AlreadOutBill.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // OutBillApply
            // 
            this.OutBillApply.Angle = 0;
            this.OutBillApply.BrushColorBottom = System.Drawing.Color.Empty;
            this.OutBillApply.BrushColorTop = System.Drawing.Color.Blue;
            this.OutBillApply.FilletBackColor = System.Drawing.SystemColors.Control;
            this.OutBillApply.FilletRadius = 0;
            this.OutBillApply.FlatAppearance.BorderSize = 0;
            this.OutBillApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OutBillApply.IsSpecialBackColor = false;
            this.OutBillApply.Location = new System.Drawing.Point(484, -1);
            this.OutBillApply.Name = "OutBillApply";
            this.OutBillApply.Size = new System.Drawing.Size(130, 61);
            this.OutBillApply.Style = OwnDrawControl.ControlStyleEnum.Common;
            this.OutBillApply.TabIndex = 9;
            this.OutBillApply.Text = "出库申请管理";
            this.OutBillApply.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // SplitBill
            // 
            this.SplitBill.Angle = 0;
            this.SplitBill.BrushColorBottom = System.Drawing.Color.Empty;
            this.SplitBill.BrushColorTop = System.Drawing.Color.Blue;
            this.SplitBill.FilletBackColor = System.Drawing.SystemColors.Control;
            this.SplitBill.FilletRadius = 0;
            this.SplitBill.FlatAppearance.BorderSize = 0;
            this.SplitBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SplitBill.IsSpecialBackColor = false;
            this.SplitBill.Location = new System.Drawing.Point(351, -1);
            this.SplitBill.Name = "SplitBill";
            this.SplitBill.Size = new System.Drawing.Size(130, 61);
            this.SplitBill.Style = OwnDrawControl.ControlStyleEnum.Common;
            this.SplitBill.TabIndex = 8;
            this.SplitBill.Text = "拆单管理";
            this.SplitBill.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // RegisterBill
            // 
            this.RegisterBill.Angle = 0;
            this.RegisterBill.BrushColorBottom = System.Drawing.Color.Empty;
            this.RegisterBill.BrushColorTop = System.Drawing.Color.Blue;
            this.RegisterBill.FilletBackColor = System.Drawing.SystemColors.Control;
            this.RegisterBill.FilletRadius = 0;
            this.RegisterBill.FlatAppearance.BorderSize = 0;
            this.RegisterBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RegisterBill.IsSpecialBackColor = false;
            this.RegisterBill.Location = new System.Drawing.Point(241, 0);
            this.RegisterBill.Name = "RegisterBill";
            this.RegisterBill.Size = new System.Drawing.Size(130, 61);
            this.RegisterBill.Style = OwnDrawControl.ControlStyleEnum.Common;
            this.RegisterBill.TabIndex = 7;
            this.RegisterBill.Text = "注册仓单";
            this.RegisterBill.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // UnRegisterBill
            // 
            this.UnRegisterBill.Angle = 0;
            this.UnRegisterBill.BrushColorBottom = System.Drawing.Color.Empty;
            this.UnRegisterBill.BrushColorTop = System.Drawing.Color.Blue;
            this.UnRegisterBill.FilletBackColor = System.Drawing.SystemColors.Control;
            this.UnRegisterBill.FilletRadius = 0;
            this.UnRegisterBill.FlatAppearance.BorderSize = 0;
            this.UnRegisterBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UnRegisterBill.IsSpecialBackColor = false;
            this.UnRegisterBill.Location = new System.Drawing.Point(0, 0);
            this.UnRegisterBill.Name = "UnRegisterBill";
            this.UnRegisterBill.Size = new System.Drawing.Size(130, 61);
            this.UnRegisterBill.Style = OwnDrawControl.ControlStyleEnum.Common;
            this.UnRegisterBill.TabIndex = 6;
            this.UnRegisterBill.Text = "未注册仓单";
            this.UnRegisterBill.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // pnlBill
            // 
            this.pnlBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBill.Location = new System.Drawing.Point(0, 60);
            this.pnlBill.Name = "pnlBill";
            this.pnlBill.Size = new System.Drawing.Size(768, 463);
            this.pnlBill.TabIndex = 1;
            // 
            // SysTimeQuery
            // 
            this.SysTimeQuery.Interval = 5000;
            this.SysTimeQuery.Tick += new System.EventHandler(this.SysTimeQuery_Tick);
            // 
            // RegisterBillApply
            // 
            this.RegisterBillApply.Angle = 0;
            this.RegisterBillApply.BrushColorBottom = System.Drawing.Color.Empty;
            this.RegisterBillApply.BrushColorTop = System.Drawing.Color.Blue;
            this.RegisterBillApply.FilletBackColor = System.Drawing.SystemColors.Control;
            this.RegisterBillApply.FilletRadius = 0;
            this.RegisterBillApply.FlatAppearance.BorderSize = 0;
            this.RegisterBillApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RegisterBillApply.IsSpecialBackColor = false;
            this.RegisterBillApply.Location = new System.Drawing.Point(110, -1);
            this.RegisterBillApply.Name = "RegisterBillApply";
            this.RegisterBillApply.Size = new System.Drawing.Size(130, 61);
            this.RegisterBillApply.Style = OwnDrawControl.ControlStyleEnum.Common;
            this.RegisterBillApply.TabIndex = 11;
            this.RegisterBillApply.Text = "仓单申请列表";
            this.RegisterBillApply.Click += new System.EventHandler(this.BtnBillClick);
            // 
            // BillForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 523);
            this.Controls.Add(this.pnlBill);
            this.Controls.Add(this.pnlTop);
            this.Name = "BillForm";
            this.Text = "仓单";
            this.Shown += new System.EventHandler(this.BillForm_Shown);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton AlreadOutBill;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton OutBillApply;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton SplitBill;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton RegisterBill;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton UnRegisterBill;
        private System.Windows.Forms.Panel pnlBill;
        private System.Windows.Forms.Timer SysTimeQuery;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton RegisterBillApply;
    }
}
