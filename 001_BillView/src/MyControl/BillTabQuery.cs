/*
 * Builds one tab page per entry of billKeys, each holding a paging grid kept in dictBillDgv under
 * the same key. The key doubles as the tab page's Name, so the selected tab leads back to its
 * grid. Selecting a tab or calling QueryCurrent hands the selected key to the abstract QueryBill,
 * which subclasses implement with their own services. InitBillColumnInfo has to fill
 * dictBillColumnInfo for every key before any result is turned into a table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;

namespace BillView.MyControl
{
    /// <summary>
    ///  分子页签的仓单查询：每种状态一个子页签与分页表格（名为 "dgv" + 键）
    /// </summary>
    public abstract class BillTabQuery : BillQueryView
    {
        private TabControl tabBill = new TabControl();

        /// <summary>
        /// 子页签键，按页签顺序；INI文件为键 + ".ini"，节名为键，页签文字为键的资源
        /// </summary>
        protected readonly string[] billKeys;

        /// <summary>
        /// Key:子页签键，Value：该页签的分页表格
        /// </summary>
        protected Dictionary<string, MyDataGridViewPage> dictBillDgv = new Dictionary<string, MyDataGridViewPage>();

        /// <summary>
        /// Key:子页签键，Value：字段与字段所需信息
        /// </summary>
        protected Dictionary<string, Dictionary<string, VO.ColItemInfoVO>> dictBillColumnInfo = new Dictionary<string, Dictionary<string, VO.ColItemInfoVO>>();

        protected BillTabQuery(BillForm billForm, string tabName, string sortField, string[] billKeys)
            : base(billForm, sortField)
        {
            // Stored before LoadBillTabPage runs at the end of this constructor, since that loop
            // walks these keys.
            this.billKeys = billKeys;
            this.SuspendLayout();
            this.tabBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBill.Location = new System.Drawing.Point(0, 0);
            this.tabBill.Name = tabName;
            this.tabBill.Size = new System.Drawing.Size(750, 335);
            this.tabBill.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabBill);
            // Named after the runtime type, so a RegisterBillQuery instance is named
            // "RegisterBillQuery".
            this.Name = GetType().Name;
            this.Size = new System.Drawing.Size(750, 335);
            this.Load += new System.EventHandler(this.BillTabQuery_Load);
            this.ResumeLayout(false);
            // Pages and grids are created here, so dictBillDgv is complete before Load fires or
            // any query runs.
            LoadBillTabPage();
        }

        /// <summary>
        /// 每种状态建一个子页签与分页表格，加载委托事件
        /// </summary>
        private void LoadBillTabPage()
        {
            foreach (string key in billKeys)
            {
                MyDataGridViewPage dgv = new MyDataGridViewPage();
                dgv.Name = "dgv" + key;
                dgv.Dock = DockStyle.Fill;
                dgv.EnablePerPage = false;
                dgv.HasTotalRow = false;
                dgv.IsShowTotalRow = false;
                // Page size comes from Constant.PAGENUM; subclasses read NumPerPage and PageIndex
                // back when they build a query.
                dgv.NumPerPage = Constant.PAGENUM;
                // Only the shown sub-tab's buttons can be clicked, so the handlers page the
                // selected sub-tab.
                LoadPagingDelegate(dgv);
                TabPage tabPage = new TabPage(Library.ReaderResourceObject.GetResourceString(key));
                // The key becomes the page Name, which CurrentBillKey reads back to find the grid.
                tabPage.Name = key;
                tabPage.Controls.Add(dgv);
                this.tabBill.TabPages.Add(tabPage);
                // Dictionary.Add throws on a repeated key, so billKeys must not contain
                // duplicates.
                dictBillDgv.Add(key, dgv);
            }
            // Attached after the pages exist, so adding them queries nothing.
            this.tabBill.SelectedIndexChanged += new EventHandler(this.tabBill_SelectedIndexChanged);
        }

        private void BillTabQuery_Load(object sender, EventArgs e)
        {
            // Applied when the control loads, to every grid created in the constructor.
            this.BackColor = SYSCommon.Library.SysColors.BackColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            this.tabBill.Font = Library.BillFont.SixTeenFont;
            foreach (MyDataGridViewPage dgv in dictBillDgv.Values)
            {
                Library.DataGridViewHandle.SetDgvStyle(dgv);
            }
        }

        /// <summary>
        /// 当前子页签键
        /// </summary>
        private string CurrentBillKey()
        {
            // With no tab pages SelectedTab is null and this throws; otherwise the name is always
            // a key of dictBillDgv.
            return this.tabBill.SelectedTab.Name;
        }

        private void tabBill_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every switch re-queries the newly selected sub-tab using that grid's own page index.
            QueryBill(CurrentBillKey());
        }

        protected override MyDataGridViewPage CurrentDgv()
        {
            return dictBillDgv[CurrentBillKey()];
        }

        /// <summary>
        /// 刷新当前子页签
        /// </summary>
        protected override void QueryCurrent()
        {
            QueryBill(CurrentBillKey());
        }

        /// <summary>
        /// 查询该子页签的一页
        /// </summary>
        protected abstract void QueryBill(string key);

        /// <summary>
        /// Must run before results arrive, because the DataTable columns come from these
        /// dictionaries.
        /// </summary>
        internal void InitBillColumnInfo()
        {
            // Indexer assignment replaces any earlier entry, so calling this again re-reads every
            // key's column info.
            foreach (string key in billKeys)
            {
                //查询字段头信息
                dictBillColumnInfo[key] = ReadColumnInfo(GetIniFile(key), key, dictBillDgv[key]);
            }
        }
    }
}
