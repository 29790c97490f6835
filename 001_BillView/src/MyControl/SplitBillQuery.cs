using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;

namespace BillView.MyControl
{
    /// <summary>
    ///  拆单管理：每种拆单状态一个子页签（已拆单、拆单申请、拆单失败）
    /// </summary>
    public partial class SplitBillQuery : UserControl
    {
        #region Init
        private BillForm billForm;

        /// <summary>
        /// 子页签键，按页签顺序；INI文件为键 + ".ini"，节名为键，页签文字为键的资源
        /// </summary>
        private string[] billKeys = new string[] { Constant.ALREADYKEY, Constant.SPLITBILLAPPLYKEY, Constant.SPLITBILLFAILUEKEY };

        /// <summary>
        /// Key:子页签键，Value：该页签的分页表格
        /// </summary>
        private Dictionary<string, MyDataGridViewPage> dictBillDgv = new Dictionary<string, MyDataGridViewPage>();

        /// <summary>
        /// Key:子页签键，Value：字段与字段所需信息
        /// </summary>
        private Dictionary<string, Dictionary<string, VO.ColItemInfoVO>> dictBillColumnInfo = new Dictionary<string, Dictionary<string, VO.ColItemInfoVO>>();

        /// <summary>
        /// 排序方式 ;DESC 或者ASC (默认升序)
        /// </summary>
        private string sortDirect = "ASC";

        /// <summary>
        /// 排序字段 (默认为拆单编号)
        /// </summary>
        private string sortField = "SBI";

        private BillService.Service.SpearateBillQueryService spearateBillQueryService = new BillService.Service.SpearateBillQueryService();

        public SplitBillQuery(BillForm billForm)
        {
            InitializeComponent();
            this.billForm = billForm;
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
                dgv.NumPerPage = Constant.PAGENUM;
                // Only the shown sub-tab's buttons can be clicked, so the handlers page the
                // selected sub-tab.
                dgv.FirstPage_Clicks += FirstPageClick;
                dgv.LastPage_Clicks += LastPageClick;
                dgv.NextPage_Clicks += NextPageClick;
                dgv.EndPage_Clicks += EndPageClick;
                dgv.Go_Clicks += GoClick;
                TabPage tabPage = new TabPage(Library.ReaderResourceObject.GetResourceString(key));
                tabPage.Name = key;
                tabPage.Controls.Add(dgv);
                this.tabSplitBill.TabPages.Add(tabPage);
                dictBillDgv.Add(key, dgv);
            }
            // Attached after the pages exist, so adding them queries nothing.
            this.tabSplitBill.SelectedIndexChanged += new EventHandler(this.tabSplitBill_SelectedIndexChanged);
        }

        private void SplitBillQuery_Load(object sender, EventArgs e)
        {
            this.BackColor = SYSCommon.Library.SysColors.BackColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            this.tabSplitBill.Font = Library.BillFont.SixTeenFont;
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
            return this.tabSplitBill.SelectedTab.Name;
        }

        private void tabSplitBill_SelectedIndexChanged(object sender, EventArgs e)
        {
            QueryBill(CurrentBillKey());
        }

        private void FirstPageClick(object sender, EventArgs e)
        {
            dictBillDgv[CurrentBillKey()].PageIndex = 1;
            QueryBill(CurrentBillKey());
        }

        private void LastPageClick(object sender, EventArgs e)
        {
            MyDataGridViewPage dgv = dictBillDgv[CurrentBillKey()];
            // Previous page; the index is clamped to 1.
            dgv.PageIndex--;
            if (dgv.PageIndex <= 0)
            {
                dgv.PageIndex = 1;
            }
            QueryBill(CurrentBillKey());
        }

        private void NextPageClick(object sender, EventArgs e)
        {
            MyDataGridViewPage dgv = dictBillDgv[CurrentBillKey()];
            dgv.PageIndex++;
            if (dgv.PageIndex > dgv.PageCount)
            {
                dgv.PageIndex--;
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(Library.ReaderResourceObject.GetResourceString("AlreadyMaxPage"), Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            QueryBill(CurrentBillKey());
        }

        private void EndPageClick(object sender, EventArgs e)
        {
            MyDataGridViewPage dgv = dictBillDgv[CurrentBillKey()];
            dgv.PageIndex = dgv.PageCount;
            QueryBill(CurrentBillKey());
        }

        private void GoClick(object sender, EventArgs e)
        {
            MyDataGridViewPage dgv = dictBillDgv[CurrentBillKey()];
            // StrToLong returns -1 for text that is not a number; page numbers start at 1.
            if (UtilCommon.ConvertType.StrToLong(dgv.SearchPage) <= 0)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("确保输入为数字", Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            long currentPage = dgv.PageIndex;
            dgv.PageIndex = UtilCommon.ConvertType.StrToLong(dgv.SearchPage);
            if (dgv.PageIndex > dgv.PageCount)
            {
                dgv.PageIndex = currentPage;
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(Library.ReaderResourceObject.GetResourceString("PleaseCurPageLessMaxPage"), Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            QueryBill(CurrentBillKey());
        }

        /// <summary>
        /// Must run before results arrive, because the DataTable columns come from these
        /// dictionaries.
        /// </summary>
        internal void InitSplitBillColumnInfo()
        {
            foreach (string key in billKeys)
            {
                //查询字段头信息
                UtilFile.INI.IniFile iniFile = new UtilFile.INI.IniFile(string.Format("{0}{1}{2}.ini", AppDomain.CurrentDomain.BaseDirectory, Constant.BillINIPATH, key));
                Dictionary<string, VO.ColItemInfoVO> dictColumnInfo = BillView.Library.DataGridViewHandle.GetDataGridViewColumnInfo(iniFile.GetAllKeyValue(key));
                dictBillColumnInfo[key] = dictColumnInfo;
                BillView.Library.DataGridViewHandle.InitDataGridViewColumn(dictBillDgv[key].dgvDefine, dictColumnInfo);
            }
        }

        /// <summary>
        /// 刷新当前拆单子页签
        /// </summary>
        public void RefreshTabSplitBill()
        {
            QueryBill(CurrentBillKey());
        }

        /// <summary>
        /// 查询一页该状态的拆单（BillState：1 已拆单 2 拆单申请 3 拆单失败，与子页签顺序相同）
        /// </summary>
        private void QueryBill(string key)
        {
            MyDataGridViewPage dgv = dictBillDgv[key];
            // Paging buttons stay disabled until FillBill builds the table.
            dgv.DisableBtn();
            // All states share one service and one result type, so the callback carries the key.
            WaitCallback querySplitBillCallBack = delegate (object o) { FillBillCallback(key, o); };
            BillService.VO.SpearateBillQueryConditonVO queryConditionVO = new BillService.VO.SpearateBillQueryConditonVO();
            queryConditionVO.CurrentPag = dgv.PageIndex;
            queryConditionVO.IsAscDesc = (short)("desc".Equals(this.sortDirect.ToLowerInvariant()) ? 1 : 0);
            queryConditionVO.PagNum = dgv.NumPerPage;
            queryConditionVO.SortFiled = this.sortField;
            queryConditionVO.BillState = (short)(Array.IndexOf(billKeys, key) + 1);
            try
            {
                spearateBillQueryService.QuerySpearateBillByAsync(queryConditionVO, querySplitBillCallBack);
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("查询拆单出错，错误原因为：" + exception.Message);
            }
        }

        private void FillBillCallback(string key, object o)
        {
            SendOrPostCallback fill = delegate (object state) { FillBill(key, state); };
            // Send blocks this worker thread until FillBill has run on the UI thread.
            this.billForm.synchronizationContest.Send(fill, o);
        }

        public void FillBill(string key, object o)
        {
            if (o == null)
            {
                return;
            }
            try
            {
                DataTable dataTable = BillTable.NewTable(key, dictBillColumnInfo[key]);
                foreach (SpearateBillCollectionVO vo in (List<SpearateBillCollectionVO>)o)
                {
                    DataRow dataRow = dataTable.NewRow();
                    if (dataTable.Columns.Contains("SpearateBillID"))//拆单编号
                    {
                        dataRow["SpearateBillID"] = vo.SpearateBillID;
                    }
                    if (dataTable.Columns.Contains("BillID"))//仓单号
                    {
                        dataRow["BillID"] = vo.BillID;
                    }
                    if (dataTable.Columns.Contains("NewBillID"))//拆出的新仓单号
                    {
                        dataRow["NewBillID"] = vo.NewBillID;
                    }
                    if (dataTable.Columns.Contains("BreedName"))//品种名称
                    {
                        dataRow["BreedName"] = vo.BreedName;
                    }
                    if (dataTable.Columns.Contains("SplitBillQty"))//拆出数量
                    {
                        dataRow["SplitBillQty"] = vo.SplitBillQty;
                    }
                    if (dataTable.Columns.Contains("Unit"))//单位
                    {
                        dataRow["Unit"] = vo.CommodityUnit;
                    }
                    if (dataTable.Columns.Contains("CreateTime"))//创建时间
                    {
                        dataRow["CreateTime"] = vo.CreateTime;
                    }
                    dataTable.Rows.Add(dataRow);
                }
                MyDataGridViewPage dgv = dictBillDgv[key];
                dgv.EnableBtn();
                DataTable dt = BillView.Library.DataGridViewHandle.DataTableSort(dataTable, string.Empty, "SpearateBillID", this.sortDirect);
                dgv.TotalCount = BillService.BillMemoryData.GetInstance().SpearateBillTotalCount;
                dgv.DataSource = dt.DefaultView;
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("填充拆单datagrideview出错，错误原因：" + exception.Message);
            }
        }
        #endregion
    }
}
