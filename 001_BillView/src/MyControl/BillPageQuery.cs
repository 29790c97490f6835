/*
 * Abstract base for views with one paged grid. The constructor builds the grid and hooks up
 * paging, and each subclass supplies the service query, the total and the row mapping. A subclass
 * must call InitPageColumnInfo, then InitPageContextMenuStrip, before it queries. QueryCurrent
 * disables paging and starts QueryPage. The callback then marshals FillPage to the UI thread,
 * where the list becomes a DataTable with the ini columns and is shown sorted by sortColumn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;

namespace BillView.MyControl
{
    /// <summary>
    ///  单表格仓单查询：一个分页表格（名为 "dgv" + 键），列设置在INI文件 键 + ".ini" 的节 键 中
    /// </summary>
    /// <typeparam name="TBill">查询服务返回的结果类型</typeparam>
    public abstract class BillPageQuery<TBill> : BillQueryView
    {
        /// <summary>
        /// 快捷菜单的容器，随视图释放
        /// </summary>
        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();

        private MyDataGridViewPage dgvPage = new MyDataGridViewPage();

        /// <summary>
        /// INI文件与节名的键
        /// </summary>
        private string key;

        /// <summary>
        /// 日志中的名称，如"未注册仓单"
        /// </summary>
        private string caption;

        /// <summary>
        /// 本地排序的列
        /// </summary>
        private string sortColumn;

        private UtilFile.INI.IniFile iniFile;

        /// <summary>
        /// 结果集关系
        /// Key:字段，Value：字段所需信息
        /// </summary>
        private Dictionary<string, VO.ColItemInfoVO> dictColumnInfo = new Dictionary<string, VO.ColItemInfoVO>();

        protected BillPageQuery(BillForm billForm, string key, string caption, string sortField, string sortColumn)
            : base(billForm, sortField)
        {
            this.key = key;
            this.caption = caption;
            this.sortColumn = sortColumn;
            this.SuspendLayout();
            this.dgvPage.BtnMouseOverColor = System.Drawing.Color.Black;
            this.dgvPage.DataSource = null;
            this.dgvPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPage.EnablePerPage = false;
            this.dgvPage.HasTotalRow = false;
            this.dgvPage.IsShowTotalRow = false;
            this.dgvPage.Location = new System.Drawing.Point(0, 0);
            this.dgvPage.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.dgvPage.Name = "dgv" + key;
            this.dgvPage.NumPerPage = 10;
            this.dgvPage.Size = new System.Drawing.Size(750, 335);
            this.dgvPage.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvPage);
            this.Name = GetType().Name;
            this.Size = new System.Drawing.Size(750, 335);
            this.Load += new System.EventHandler(this.BillPageQuery_Load);
            this.ResumeLayout(false);
            // Connects the grid's paging buttons to the base handlers, which end in this class's
            // QueryCurrent.
            LoadPagingDelegate(this.dgvPage);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the context menu made in InitPageContextMenuStrip, so the menu is
            // disposed together with the view.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void BillPageQuery_Load(object sender, EventArgs e)
        {
            // This replaces the 10 set in the constructor. A query started before Load would ask
            // for 10 rows per page.
            this.dgvPage.NumPerPage = Constant.PAGENUM;
            this.BackColor = SYSCommon.Library.SysColors.BackColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            Library.DataGridViewHandle.SetDgvStyle(this.dgvPage);
        }

        protected override MyDataGridViewPage CurrentDgv()
        {
            return this.dgvPage;
        }

        /// <summary>
        /// Must run before results arrive, because the DataTable columns come from this dictionary.
        /// </summary>
        protected void InitPageColumnInfo()
        {
            //查询字段头信息
            iniFile = GetIniFile(key);
            // iniFile is kept so the save action of the context menu writes back to the same file.
            dictColumnInfo = ReadColumnInfo(iniFile, key, this.dgvPage);
        }

        /// <summary>
        /// 初始化快捷菜单：显示项、保存列宽、数据导出
        /// </summary>
        protected void InitPageContextMenuStrip()
        {
            // The menu must follow InitPageColumnInfo. Before that call, iniFile is null and the
            // dictionary is empty, so the menu would list no columns and saving would have no
            // file.
            ContextMenuStrip contextMenuStrip = new ContextMenuStrip(this.components);
            contextMenuStrip.Name = "contextMenuStrip" + key;
            this.dgvPage.dgvDefine.ContextMenuStrip = contextMenuStrip;
            Library.DataGridViewHandle.InitContextMenuStrip(contextMenuStrip, iniFile, key, dictColumnInfo, this.dgvPage.dgvDefine);
        }

        /// <summary>
        /// 用该视图的查询服务异步查询一页，结果交给 callback
        /// </summary>
        protected abstract void QueryPage(long currentPag, long pagNum, short isAscDesc, WaitCallback callback);

        /// <summary>
        /// 查询服务记下的结果总数
        /// </summary>
        protected abstract long TotalCount();

        /// <summary>
        /// 把一条结果加为表的一行
        /// </summary>
        protected abstract void AddRow(DataTable dataTable, TBill vo);

        protected override void QueryCurrent()
        {
            // Paging buttons stay disabled until FillPage builds the table.
            this.dgvPage.DisableBtn();
            WaitCallback queryCallBack = FillPageCallback;
            try
            {
                // Only a failure while starting the query is caught here. It is logged, and the
                // paging buttons stay disabled.
                QueryPage(this.dgvPage.PageIndex, this.dgvPage.NumPerPage, IsAscDesc(), queryCallBack);
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("查询" + caption + "出错，错误原因为：" + exception.Message);
            }
        }

        private void FillPageCallback(object o)
        {
            // This runs on the thread the service calls back on and waits there until FillPage has
            // finished on the UI thread.
            SendToForm(FillPage, o);
        }

        protected void FillPage(object o)
        {
            // A null result returns early, so the paging buttons disabled by QueryCurrent stay
            // disabled.
            if (o == null)
            {
                return;
            }
            try
            {
                // A result that is not a List<TBill> throws InvalidCastException, which is logged.
                DataTable dataTable = GetPageTable((List<TBill>)o);
                if (dataTable != null)
                {
                    // The total is read after the rows are built, so it reflects whatever the
                    // service stored for this query.
                    ShowPage(this.dgvPage, dataTable, sortColumn, TotalCount());
                }
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("填充" + caption + "datagrideview出错，错误原因：" + exception.Message);
            }
        }

        /// <summary>
        /// 组装成表（表名为键 + "Table"）
        /// </summary>
        private DataTable GetPageTable(List<TBill> billList)
        {
            try
            {
                // The table's columns come from dictColumnInfo. A failure on any row discards the
                // whole page (null), and FillPage then shows nothing.
                DataTable dataTable = BillTable.NewTable(key + "Table", dictColumnInfo);
                foreach (TBill vo in billList)
                {
                    AddRow(dataTable, vo);
                }
                return dataTable;
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("获取" + caption + "dataset出错，错误原因：" + exception.Message);
                return null;
            }
        }
    }
}
