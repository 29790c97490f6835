namespace OwnDrawControl
{
    partial class Form3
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.myTextBox1 = new OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox();
            this.fundsSumPanel1 = new OwnDrawControl.Zenvovel.Control.MyPanel.FundsSumPanel(this.components);
            this.comboBoxEx1 = new OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx();
            this.zenvovelButton1 = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.numericUpDownEx1 = new OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx();
            this.myContextMenuStrip1 = new OwnDrawControl.Zenvovel.Control.MyContextMenuStrip.MyContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.button1 = new System.Windows.Forms.Button();
            this.fundsSumPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEx1)).BeginInit();
            this.myContextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myTextBox1
            // 
            this.myTextBox1.BorderColor = System.Drawing.Color.Maroon;
            this.myTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.myTextBox1.DataType = OwnDrawControl.Zenvovel.Control.MyTextBox.DataType.All;
            this.myTextBox1.Location = new System.Drawing.Point(89, 227);
            this.myTextBox1.Multiline = true;
            this.myTextBox1.Name = "myTextBox1";
            this.myTextBox1.Size = new System.Drawing.Size(173, 15);
            this.myTextBox1.TabIndex = 2;
            this.myTextBox1.Text = "123";
            this.myTextBox1.TextMargin = new System.Windows.Forms.Padding(1);
            this.myTextBox1.WordWrap = false;
            // 
            // fundsSumPanel1
            // 
            this.fundsSumPanel1.Controls.Add(this.comboBoxEx1);
            this.fundsSumPanel1.Controls.Add(this.zenvovelButton1);
            this.fundsSumPanel1.Controls.Add(this.numericUpDownEx1);
            this.fundsSumPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.fundsSumPanel1.Location = new System.Drawing.Point(0, 0);
            this.fundsSumPanel1.Name = "fundsSumPanel1";
            this.fundsSumPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.fundsSumPanel1.Size = new System.Drawing.Size(773, 179);
            this.fundsSumPanel1.SystemDataFont = new System.Drawing.Font("宋体", 10F);
            this.fundsSumPanel1.SystemDataForeColor = System.Drawing.Color.Maroon;
            this.fundsSumPanel1.TabIndex = 1;
            this.fundsSumPanel1.TableBorderColor = System.Drawing.Color.Black;
            this.fundsSumPanel1.TableBorderWidth = 1;
            this.fundsSumPanel1.TableRowHeight = 25;
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.comboBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.IntegralHeight = false;
            this.comboBoxEx1.IsDefineItemForeColor = false;
            this.comboBoxEx1.ItemBackColor = System.Drawing.Color.DodgerBlue;
            this.comboBoxEx1.ItemForeColor = System.Drawing.Color.White;
            this.comboBoxEx1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.comboBoxEx1.Location = new System.Drawing.Point(77, 106);
            this.comboBoxEx1.MouseOverBorderColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.PaddingLeft = 3;
            this.comboBoxEx1.PadValue = 0;
            this.comboBoxEx1.Size = new System.Drawing.Size(121, 22);
            this.comboBoxEx1.Style = ControlStyleEnum.Win8;
            this.comboBoxEx1.TabIndex = 3;
            this.comboBoxEx1.TextPadValue = 3;
            // 
            // zenvovelButton1
            // 
            this.zenvovelButton1.Angle = 0;
            this.zenvovelButton1.BrushColorBottom = System.Drawing.Color.Empty;
            this.zenvovelButton1.BrushColorTop = System.Drawing.Color.Blue;
            this.zenvovelButton1.FilletBackColor = System.Drawing.SystemColors.Control;
            this.zenvovelButton1.FilletRadius = 5;
            this.zenvovelButton1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.zenvovelButton1.IsSpecialBackColor = false;
            this.zenvovelButton1.Location = new System.Drawing.Point(48, 65);
            this.zenvovelButton1.Name = "zenvovelButton1";
            this.zenvovelButton1.Size = new System.Drawing.Size(75, 25);
            this.zenvovelButton1.Style = ControlStyleEnum.Win8;
            this.zenvovelButton1.TabIndex = 2;
            this.zenvovelButton1.Text = "买入量";
            this.zenvovelButton1.UseVisualStyleBackColor = true;
            // 
            // numericUpDownEx1
            // 
            this.numericUpDownEx1.ArrowColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.numericUpDownEx1.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDownEx1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDownEx1.Location = new System.Drawing.Point(251, 65);
            this.numericUpDownEx1.Name = "numericUpDownEx1";
            this.numericUpDownEx1.Size = new System.Drawing.Size(120, 23);
            this.numericUpDownEx1.Style = ControlStyleEnum.Win8;
            this.numericUpDownEx1.TabIndex = 1;
            this.numericUpDownEx1.ValueChanged += new System.EventHandler(this.numericUpDownEx1_ValueChanged);
            // 
            // myContextMenuStrip1
            // 
            this.myContextMenuStrip1.BorderColor = System.Drawing.SystemColors.Control;
            this.myContextMenuStrip1.DropShadowEnabled = false;
            this.myContextMenuStrip1.IsDrawLogo = false;
            this.myContextMenuStrip1.IsSelectedFlag = true;
            this.myContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5});
            this.myContextMenuStrip1.LeftPadding = 20;
            this.myContextMenuStrip1.MouseOverColor = System.Drawing.SystemColors.Control;
            this.myContextMenuStrip1.Name = "myContextMenuStrip1";
            this.myContextMenuStrip1.SelectedColor = System.Drawing.SystemColors.Control;
            this.myContextMenuStrip1.Size = new System.Drawing.Size(193, 114);
            this.myContextMenuStrip1.SplitColor = System.Drawing.SystemColors.Control;
            this.myContextMenuStrip1.SplitPadding = new System.Windows.Forms.Padding(0);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem2.Text = "toolStripMenuItem2";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem3.Text = "toolStripMenuItem3";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem4.Text = "toolStripMenuItem4";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(192, 22);
            this.toolStripMenuItem5.Text = "toolStripMenuItem5";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(472, 269);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(773, 360);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.myTextBox1);
            this.Controls.Add(this.fundsSumPanel1);
            this.Name = "Form3";
            this.Text = "Form3";
            this.fundsSumPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEx1)).EndInit();
            this.myContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private OwnDrawControl.Zenvovel.Control.MyContextMenuStrip.MyContextMenuStrip myContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private OwnDrawControl.Zenvovel.Control.MyPanel.FundsSumPanel fundsSumPanel1;
        private OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx numericUpDownEx1;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton zenvovelButton1;
        private OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx comboBoxEx1;
        private OwnDrawControl.Zenvovel.Control.MyTextBox.MyTextBox myTextBox1;
        private System.Windows.Forms.Button button1;
    }
}
