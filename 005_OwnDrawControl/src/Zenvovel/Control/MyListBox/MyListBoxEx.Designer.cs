namespace OwnDrawControl.Zenvovel.Control.MyListBox
{
    partial class MyListBoxEx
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
            this.pnlListBox = new OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel();
            this.listBox = new OwnDrawControl.Zenvovel.Control.MyListBox.MyListBox();
            this.pnlListBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlListBox
            // 
            this.pnlListBox.Alpha = 255;
            this.pnlListBox.BorderColor = System.Drawing.Color.Empty;
            this.pnlListBox.BorderWidth = 1;
            this.pnlListBox.Controls.Add(this.listBox);
            this.pnlListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlListBox.Location = new System.Drawing.Point(0, 0);
            this.pnlListBox.MouseMoveColor = System.Drawing.Color.Empty;
            this.pnlListBox.Name = "pnlListBox";
            this.pnlListBox.Size = new System.Drawing.Size(180, 211);
            this.pnlListBox.TabIndex = 0;
            // 
            // listBox
            // 
            this.listBox.BorderColor = System.Drawing.Color.Black;
            this.listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox.FormattingEnabled = true;
            this.listBox.ItemHeight = 12;
            this.listBox.Location = new System.Drawing.Point(0, 0);
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(180, 211);
            this.listBox.TabIndex = 0;
            this.listBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyListBox_MouseClick);
            // 
            // MyListBoxEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlListBox);
            this.Name = "MyListBoxEx";
            this.Size = new System.Drawing.Size(180, 211);
            this.VisibleChanged += new System.EventHandler(this.MyListBoxEx_VisibleChanged);
            this.pnlListBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel pnlListBox;
        public MyListBox listBox;

        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx bindingCob;
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("listbox绑定的控件，当listbox作为筛选框出现时需要设置该值")]
        public OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx BindingCob
        {
            get { return bindingCob; }
            set
            {
                bindingCob = value;
                bindingCob.GotFocus+=new System.EventHandler(bindingCob_GotFocus);
                bindingCob.LostFocus += new System.EventHandler(bindingCob_LostFocus);
                                
            }
        }

        private System.Drawing.Color borderColor;
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("边框的颜色")]
        public System.Drawing.Color BorderColor
        {
            get { return borderColor; }
            set {
                borderColor = value;
            }
        }

     }
}
