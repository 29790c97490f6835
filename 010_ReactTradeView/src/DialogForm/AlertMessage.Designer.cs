namespace ReactTradeView.DialogForm
{
    partial class AlertMessage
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridYJMessage = new OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView();
            this.pnlContent = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridYJMessage)).BeginInit();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridYJMessage
            // 
            this.dataGridYJMessage.AllowUserToAddRows = false;
            this.dataGridYJMessage.AllowUserToDeleteRows = false;
            this.dataGridYJMessage.AllowUserToOrderColumns = true;
            this.dataGridYJMessage.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridYJMessage.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridYJMessage.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridYJMessage.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridYJMessage.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridYJMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridYJMessage.ColumnBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.dataGridYJMessage.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(111)))), ((int)(((byte)(166)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridYJMessage.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridYJMessage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridYJMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridYJMessage.EnableHeadersVisualStyles = false;
            this.dataGridYJMessage.IsScrollHVisible = true;
            this.dataGridYJMessage.Location = new System.Drawing.Point(0, 0);
            this.dataGridYJMessage.MultiSelect = false;
            this.dataGridYJMessage.Name = "dataGridYJMessage";
            this.dataGridYJMessage.ReadOnly = true;
            this.dataGridYJMessage.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridYJMessage.RowHeadersVisible = false;
            this.dataGridYJMessage.RowHeadersWidth = 23;
            this.dataGridYJMessage.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridYJMessage.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridYJMessage.RowTemplate.Height = 23;
            this.dataGridYJMessage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridYJMessage.Size = new System.Drawing.Size(473, 309);
            this.dataGridYJMessage.TabIndex = 0;
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.dataGridYJMessage);
            this.pnlContent.Location = new System.Drawing.Point(1, 38);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(473, 309);
            this.pnlContent.TabIndex = 11;
            // 
            // AlertMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(475, 349);
            this.Controls.Add(this.pnlContent);
            this.DIYMaximizeBox = false;
            this.DIYMinimizeBox = false;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(475, 349);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(475, 349);
            this.Name = "AlertMessage";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "预警提示";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AlertMessage_FormClosed);
            this.Load += new System.EventHandler(this.AlertMessage_Load);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridYJMessage)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private OwnDrawControl.Zenvovel.Control.MyDataGridView.MyDataGridView dataGridYJMessage;
        private OwnDrawControl.Zenvovel.Control.MyScrollH.MyScrollH alertMessageScrollH = new OwnDrawControl.Zenvovel.Control.MyScrollH.MyScrollH();
        private OwnDrawControl.Zenvovel.Control.MyScrollV.MyScrollV alertMessageScrollV = new OwnDrawControl.Zenvovel.Control.MyScrollV.MyScrollV();
        private string alertMessageFileName = string.Empty;
        private System.Windows.Forms.Panel pnlContent;
    }
}
