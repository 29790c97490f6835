/*
 * Abstract base that holds paging and display logic for the bill query views. The paging handlers
 * move the grid's PageIndex within 1 to PageCount, or refuse with a message, and then call the
 * subclass's QueryCurrent. The helpers build the ini path, read the column layout, map the sort
 * direction to the service's 0/1 code, marshal results to the form's synchronization context, and
 * show a sorted page. sortDirect is private and assigned only at declaration, so IsAscDesc always
 * returns 0 and local sorting is always ascending.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;

namespace BillView.MyControl
{
    /// <summary>
    ///  仓单查询视图基类：分页按钮、INI文件的列设置、在界面线程填表
    /// </summary>
    public abstract class BillQueryView : UserControl
    {
        private BillForm billForm;

        /// <summary>
        /// 排序方式 ;DESC 或者ASC (默认升序)
        /// </summary>
        private string sortDirect = "ASC";

        /// <summary>
        /// 排序字段
        /// </summary>
        protected readonly string sortField;

        protected BillQueryView(BillForm billForm, string sortField)
        {
            this.billForm = billForm;
            this.sortField = sortField;
        }

        /// <summary>
        /// 翻页的表格
        /// </summary>
        protected abstract MyDataGridViewPage CurrentDgv();

        /// <summary>
        /// 查询翻页表格的当前页
        /// </summary>
        protected abstract void QueryCurrent();

        /// <summary>
        /// 加载分页委托事件
        /// </summary>
        protected void LoadPagingDelegate(MyDataGridViewPage dgv)
        {
            dgv.FirstPage_Clicks += FirstPageClick;
            dgv.LastPage_Clicks += LastPageClick;
            dgv.NextPage_Clicks += NextPageClick;
            dgv.EndPage_Clicks += EndPageClick;
            dgv.Go_Clicks += GoClick;
        }

        private void FirstPageClick(object sender, EventArgs e)
        {
            // Page numbers start at 1.
            CurrentDgv().PageIndex = 1;
            QueryCurrent();
        }

        private void LastPageClick(object sender, EventArgs e)
        {
            MyDataGridViewPage dgv = CurrentDgv();
            // Previous page; the index is clamped to 1.
            dgv.PageIndex--;
            if (dgv.PageIndex <= 0)
            {
                dgv.PageIndex = 1;
            }
            QueryCurrent();
        }

        private void NextPageClick(object sender, EventArgs e)
        {
            MyDataGridViewPage dgv = CurrentDgv();
            dgv.PageIndex++;
            // PageCount is derived by the grid from the TotalCount that ShowPage set after the
            // last query.
            if (dgv.PageIndex > dgv.PageCount)
            {
                // Steps back so the index stays on the last page. No query is made.
                dgv.PageIndex--;
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(Library.ReaderResourceObject.GetResourceString("AlreadyMaxPage"), Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            QueryCurrent();
        }

        private void EndPageClick(object sender, EventArgs e)
        {
            MyDataGridViewPage dgv = CurrentDgv();
            dgv.PageIndex = dgv.PageCount;
            QueryCurrent();
        }

        private void GoClick(object sender, EventArgs e)
        {
            MyDataGridViewPage dgv = CurrentDgv();
            // StrToLong returns -1 for text that is not a number; page numbers start at 1.
            if (UtilCommon.ConvertType.StrToLong(dgv.SearchPage) <= 0)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("确保输入为数字", Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            // The current index is kept so an out-of-range entry can be undone.
            long currentPage = dgv.PageIndex;
            dgv.PageIndex = UtilCommon.ConvertType.StrToLong(dgv.SearchPage);
            if (dgv.PageIndex > dgv.PageCount)
            {
                dgv.PageIndex = currentPage;
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(Library.ReaderResourceObject.GetResourceString("PleaseCurPageLessMaxPage"), Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            QueryCurrent();
        }

        /// <summary>
        /// 该键的列设置文件：INI文件为键 + ".ini"
        /// </summary>
        protected static UtilFile.INI.IniFile GetIniFile(string key)
        {
            // For a key "K", the path is the application base directory, then
            // Constant.BillINIPATH, then "K.ini".
            return new UtilFile.INI.IniFile(string.Format("{0}{1}{2}.ini", AppDomain.CurrentDomain.BaseDirectory, Constant.BillINIPATH, key));
        }

        /// <summary>
        /// 读INI文件中节名为键的字段头信息，建表格的列。
        /// Must run before results arrive, because the DataTable columns come from the returned dictionary.
        /// </summary>
        protected static Dictionary<string, VO.ColItemInfoVO> ReadColumnInfo(UtilFile.INI.IniFile iniFile, string key, MyDataGridViewPage dgv)
        {
            //把dictionary字符串转换dictionary<字段名,字段信息>
            Dictionary<string, VO.ColItemInfoVO> dictColumnInfo = BillView.Library.DataGridViewHandle.GetDataGridViewColumnInfo(iniFile.GetAllKeyValue(key));
            BillView.Library.DataGridViewHandle.InitDataGridViewColumn(dgv.dgvDefine, dictColumnInfo);
            return dictColumnInfo;
        }

        /// <summary>
        /// 排序方式：0升序 1降序
        /// </summary>
        protected short IsAscDesc()
        {
            // The comparison ignores case, so "DESC" and "desc" both give 1, and any other value
            // gives 0.
            return (short)("desc".Equals(this.sortDirect.ToLowerInvariant()) ? 1 : 0);
        }

        /// <summary>
        /// Send blocks the calling worker thread until fill has run on the UI thread.
        /// </summary>
        protected void SendToForm(SendOrPostCallback fill, object o)
        {
            this.billForm.synchronizationContest.Send(fill, o);
        }

        /// <summary>
        /// Shows the page sorted by the column, sets the total used for paging and enables the
        /// paging buttons again.
        /// </summary>
        protected void ShowPage(MyDataGridViewPage dgv, DataTable dataTable, string sortColumn, long totalCount)
        {
            // This re-enables the buttons that QueryCurrent disabled before the query.
            dgv.EnableBtn();
            // The sort reorders only the rows of the fetched page. The order across pages comes
            // from the server's sortField.
            DataTable dt = BillView.Library.DataGridViewHandle.DataTableSort(dataTable, string.Empty, sortColumn, this.sortDirect);
            dgv.TotalCount = totalCount;
            // The grid binds to the view of the new sorted copy, not to the table built from the
            // results.
            dgv.DataSource = dt.DefaultView;
        }
    }
}
