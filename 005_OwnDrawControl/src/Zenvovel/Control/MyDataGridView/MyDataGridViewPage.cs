using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyButton;

namespace OwnDrawControl.Zenvovel.Control.MyDataGridView
{
    /// <summary>
    /// 带分页栏的表格。The paging buttons only raise their events: the owner changes PageIndex
    /// (and queries the page), and the bar shows PageIndex, PageCount and TotalCount as set.
    /// </summary>
    public class MyDataGridViewPage : UserControl
    {
        /// <summary>
        /// 表格
        /// </summary>
        public MyDataGridView dgvDefine;

        private Panel pnlPage;
        private ZenvovelButton btnFirst;
        private ZenvovelButton btnPrevious;
        private ZenvovelButton btnNext;
        private ZenvovelButton btnEnd;
        private ZenvovelButton btnGo;
        private Label labPageInfo;
        private Label labGoPage;
        private Label labPerPage;
        private TextBox txtGoPage;
        private TextBox txtPerPage;

        private long pageIndex = 1;
        private long totalCount = 0;
        private int numPerPage = 20;
        private bool enablePerPage = false;
        private bool hasTotalRow = false;
        private bool isShowTotalRow = false;
        private Color btnMouseOverColor = Color.FromArgb(236, 243, 246);

        /// <summary>首页</summary>
        public event EventHandler FirstPage_Clicks;
        /// <summary>上一页</summary>
        public event EventHandler LastPage_Clicks;
        /// <summary>下一页</summary>
        public event EventHandler NextPage_Clicks;
        /// <summary>尾页</summary>
        public event EventHandler EndPage_Clicks;
        /// <summary>跳转到SearchPage页</summary>
        public event EventHandler Go_Clicks;

        public MyDataGridViewPage()
        {
            InitializeComponent();
            RefreshPageInfo();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            dgvDefine = new MyDataGridView();
            dgvDefine.Name = "dgvDefine";
            dgvDefine.Dock = DockStyle.Fill;
            dgvDefine.AllowUserToAddRows = false;
            dgvDefine.DataBindingComplete += dgvDefine_DataBindingComplete;

            pnlPage = new Panel();
            pnlPage.Name = "pnlPage";
            pnlPage.Dock = DockStyle.Bottom;
            pnlPage.Height = 30;

            btnFirst = CreateButton("btnFirst", "首页", 52);
            btnPrevious = CreateButton("btnPrevious", "上一页", 56);
            btnNext = CreateButton("btnNext", "下一页", 56);
            btnEnd = CreateButton("btnEnd", "尾页", 52);
            btnGo = CreateButton("btnGo", "GO", 40);
            btnFirst.Click += (s, e) => Raise(FirstPage_Clicks);
            btnPrevious.Click += (s, e) => Raise(LastPage_Clicks);
            btnNext.Click += (s, e) => Raise(NextPage_Clicks);
            btnEnd.Click += (s, e) => Raise(EndPage_Clicks);
            btnGo.Click += (s, e) => Raise(Go_Clicks);

            labPageInfo = new Label();
            labPageInfo.Name = "labPageInfo";
            labPageInfo.AutoSize = true;
            labPerPage = new Label();
            labPerPage.Name = "labPerPage";
            labPerPage.AutoSize = true;
            labPerPage.Text = "每页";
            labGoPage = new Label();
            labGoPage.Name = "labGoPage";
            labGoPage.AutoSize = true;
            labGoPage.Text = "到第";
            txtGoPage = new TextBox();
            txtGoPage.Name = "txtGoPage";
            txtGoPage.Width = 40;
            txtPerPage = new TextBox();
            txtPerPage.Name = "txtPerPage";
            txtPerPage.Width = 36;
            txtPerPage.ReadOnly = true;
            txtPerPage.Leave += (s, e) => ApplyPerPage();
            txtPerPage.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ApplyPerPage(); };

            FlowLayoutPanel flow = new FlowLayoutPanel();
            flow.Dock = DockStyle.Fill;
            flow.FlowDirection = FlowDirection.LeftToRight;
            flow.WrapContents = false;
            flow.Padding = new Padding(2, 3, 2, 0);
            foreach (System.Windows.Forms.Control c in new System.Windows.Forms.Control[] { labPageInfo, labPerPage, txtPerPage, btnFirst, btnPrevious, btnNext, btnEnd, labGoPage, txtGoPage, btnGo })
            {
                if (c is Label)
                {
                    c.Margin = new Padding(3, 6, 3, 0);
                }
                flow.Controls.Add(c);
            }
            pnlPage.Controls.Add(flow);

            this.Controls.Add(dgvDefine);
            this.Controls.Add(pnlPage);
            this.Size = new Size(600, 300);
            this.ResumeLayout(false);
        }

        private ZenvovelButton CreateButton(string name, string text, int width)
        {
            ZenvovelButton button = new ZenvovelButton();
            button.Name = name;
            button.Text = text;
            button.Size = new Size(width, 23);
            button.FilletRadius = 2;
            button.BackColor = SystemColors.Control;
            button.FlatAppearance.MouseOverBackColor = btnMouseOverColor;
            button.FlatAppearance.BorderSize = 1;
            button.FlatAppearance.BorderColor = SystemColors.ControlDark;
            button.Margin = new Padding(2, 0, 2, 0);
            return button;
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            RefreshPageInfo();
        }

        /// <summary>
        /// 当前页（从1开始）
        /// </summary>
        [Browsable(false)]
        public long PageIndex
        {
            get { return pageIndex; }
            set { pageIndex = value; RefreshPageInfo(); }
        }

        /// <summary>
        /// 总页数（至少1页）
        /// </summary>
        [Browsable(false)]
        public long PageCount
        {
            get
            {
                if (numPerPage <= 0 || totalCount <= 0)
                {
                    return 1;
                }
                return (totalCount + numPerPage - 1) / numPerPage;
            }
        }

        /// <summary>
        /// 总记录数
        /// </summary>
        [Browsable(false)]
        public long TotalCount
        {
            get { return totalCount; }
            set { totalCount = value; RefreshPageInfo(); }
        }

        /// <summary>
        /// 每页记录数
        /// </summary>
        [Browsable(true), Description("每页记录数")]
        public int NumPerPage
        {
            get { return numPerPage; }
            set { numPerPage = value; RefreshPageInfo(); }
        }

        /// <summary>
        /// 跳转框里输入的页码
        /// </summary>
        [Browsable(false)]
        public string SearchPage
        {
            get { return txtGoPage.Text.Trim(); }
            set { txtGoPage.Text = value; }
        }

        /// <summary>
        /// 表格的数据源
        /// </summary>
        [Browsable(false)]
        public object DataSource
        {
            get { return dgvDefine.DataSource; }
            set { dgvDefine.DataSource = value; }
        }

        /// <summary>
        /// 分页按钮的鼠标经过颜色
        /// </summary>
        [Browsable(true), Description("分页按钮的鼠标经过颜色")]
        public Color BtnMouseOverColor
        {
            get { return btnMouseOverColor; }
            set
            {
                btnMouseOverColor = value;
                foreach (ZenvovelButton button in new ZenvovelButton[] { btnFirst, btnPrevious, btnNext, btnEnd, btnGo })
                {
                    button.FlatAppearance.MouseOverBackColor = value;
                }
            }
        }

        /// <summary>
        /// 是否允许用户修改每页记录数
        /// </summary>
        [Browsable(true), Description("是否允许用户修改每页记录数")]
        public bool EnablePerPage
        {
            get { return enablePerPage; }
            set { enablePerPage = value; txtPerPage.ReadOnly = !value; }
        }

        /// <summary>
        /// 数据源的最后一行是否为合计行
        /// </summary>
        [Browsable(true), Description("数据源的最后一行是否为合计行")]
        public bool HasTotalRow
        {
            get { return hasTotalRow; }
            set { hasTotalRow = value; ApplyTotalRow(); }
        }

        /// <summary>
        /// 是否显示合计行
        /// </summary>
        [Browsable(true), Description("是否显示合计行")]
        public bool IsShowTotalRow
        {
            get { return isShowTotalRow; }
            set { isShowTotalRow = value; ApplyTotalRow(); }
        }

        /// <summary>
        /// 禁用分页按钮（查询进行中）
        /// </summary>
        public void DisableBtn()
        {
            SetButtonsEnabled(false);
        }

        /// <summary>
        /// 启用分页按钮
        /// </summary>
        public void EnableBtn()
        {
            SetButtonsEnabled(true);
        }

        private void SetButtonsEnabled(bool enabled)
        {
            btnFirst.Enabled = btnPrevious.Enabled = btnNext.Enabled = btnEnd.Enabled = btnGo.Enabled = enabled;
        }

        private void ApplyPerPage()
        {
            int value;
            if (enablePerPage && int.TryParse(txtPerPage.Text.Trim(), out value) && value > 0)
            {
                NumPerPage = value;
            }
            else
            {
                txtPerPage.Text = numPerPage.ToString();
            }
        }

        private void RefreshPageInfo()
        {
            if (labPageInfo == null)
            {
                return;
            }
            labPageInfo.Text = string.Format("第{0}/{1}页 共{2}条", pageIndex, PageCount, totalCount);
            txtPerPage.Text = numPerPage.ToString();
        }

        private void dgvDefine_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            ApplyTotalRow();
        }

        /// <summary>
        /// 合计行：不显示时隐藏，显示时加粗并固定在数据末尾
        /// </summary>
        private void ApplyTotalRow()
        {
            if (dgvDefine == null || dgvDefine.Rows.Count == 0)
            {
                return;
            }
            DataGridViewRow last = dgvDefine.Rows[dgvDefine.Rows.Count - 1];
            if (!hasTotalRow)
            {
                last.Visible = true;
                last.DefaultCellStyle.Font = null;
                return;
            }
            if (last.Selected && !isShowTotalRow)
            {
                last.Selected = false;
            }
            if (dgvDefine.CurrentCell != null && dgvDefine.CurrentCell.RowIndex == last.Index && !isShowTotalRow)
            {
                dgvDefine.CurrentCell = null;
            }
            last.Visible = isShowTotalRow;
            last.DefaultCellStyle.Font = new Font(dgvDefine.Font, FontStyle.Bold);
        }
    }
}
