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
    ///  注册仓单查询：每种仓单状态一个子页签（可用、委托、融资、卖出、交收、发行、冻结、抵顶交收）
    /// </summary>
    public partial class RegisterBillQuery : UserControl
    {
        #region Init
        private BillForm billForm;

        /// <summary>
        /// 子页签键，按页签顺序；INI文件为键 + ".ini"，节名为键，页签文字为键的资源
        /// </summary>
        private string[] billKeys = new string[] { Constant.AVAILABLEKEY, Constant.TRUSTEESHIIPBILLKEY, Constant.FINANCINGKEY, Constant.SELLBILLGKEY, Constant.DELIVERYKEY, Constant.STORAGEBILLKEY, Constant.FROZENKEY, Constant.GAGEDELIVERYKEY };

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
        /// 排序字段 (默认为仓单号)
        /// </summary>
        private string sortField = "BII";

        private BillService.Service.RegisterBillQueryService registerBillQueryService = new BillService.Service.RegisterBillQueryService();
        private BillService.Service.TrusteeshipBillQueryService trusteeshipBillQueryService = new BillService.Service.TrusteeshipBillQueryService();
        private BillService.Service.FinancingBillQueryService financingBillQueryService = new BillService.Service.FinancingBillQueryService();
        private BillService.Service.SellBillQueryService sellBillQueryService = new BillService.Service.SellBillQueryService();
        private BillService.Service.DeliveryBillQueryService deliveryBillQueryService = new BillService.Service.DeliveryBillQueryService();
        private BillService.Service.IssueBillQueryService issueBillQueryService = new BillService.Service.IssueBillQueryService();
        private BillService.Service.FrozenBillQueryService frozenBillQueryService = new BillService.Service.FrozenBillQueryService();
        private BillService.Service.GageDeliveryBillQueryService gageDeliveryBillQueryService = new BillService.Service.GageDeliveryBillQueryService();

        public RegisterBillQuery(BillForm billForm)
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
                this.tabRegisterBill.TabPages.Add(tabPage);
                dictBillDgv.Add(key, dgv);
            }
            // Attached after the pages exist, so adding them queries nothing.
            this.tabRegisterBill.SelectedIndexChanged += new EventHandler(this.tabRegisterBill_SelectedIndexChanged);
        }

        private void RegisterBillQuery_Load(object sender, EventArgs e)
        {
            this.BackColor = SYSCommon.Library.SysColors.BackColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            this.tabRegisterBill.Font = Library.BillFont.SixTeenFont;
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
            return this.tabRegisterBill.SelectedTab.Name;
        }

        private void tabRegisterBill_SelectedIndexChanged(object sender, EventArgs e)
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
        internal void InitBillColumnInfo()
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
        /// 刷新当前子页签
        /// </summary>
        public void RefreshTabRegisterBill()
        {
            QueryBill(CurrentBillKey());
        }

        /// <summary>
        /// 用该状态的查询服务查询一页仓单
        /// </summary>
        private void QueryBill(string key)
        {
            MyDataGridViewPage dgv = dictBillDgv[key];
            // Paging buttons stay disabled until FillBill builds the table.
            dgv.DisableBtn();
            WaitCallback queryBillCallBack = FillBillCallback;
            long currentPag = dgv.PageIndex;
            long pagNum = dgv.NumPerPage;
            short isAscDesc = (short)("desc".Equals(this.sortDirect.ToLowerInvariant()) ? 1 : 0);
            try
            {
                switch (key)
                {
                    case Constant.AVAILABLEKEY:
                        registerBillQueryService.QueryRegisterBillByAsync(new BillService.VO.RegisterBillQueryConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, queryBillCallBack);
                        break;
                    case Constant.TRUSTEESHIIPBILLKEY:
                        trusteeshipBillQueryService.QueryTrusteeshipBillByAsync(new BillService.VO.TrusteeshipBillConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, queryBillCallBack);
                        break;
                    case Constant.FINANCINGKEY:
                        financingBillQueryService.QueryFinancingBillByAsync(new BillService.VO.FinancingBillConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, queryBillCallBack);
                        break;
                    case Constant.SELLBILLGKEY:
                        sellBillQueryService.QuerySellBillByAsync(new BillService.VO.SellBillConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, queryBillCallBack);
                        break;
                    case Constant.DELIVERYKEY:
                        deliveryBillQueryService.QueryDeliveryBillByAsync(new BillService.VO.DeliveryBillConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, queryBillCallBack);
                        break;
                    case Constant.STORAGEBILLKEY:
                        issueBillQueryService.QueryIssueBillByAsync(new BillService.VO.IssueBillConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, queryBillCallBack);
                        break;
                    case Constant.FROZENKEY:
                        frozenBillQueryService.QueryFrozenBillByAsync(new BillService.VO.FrozenBillConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, queryBillCallBack);
                        break;
                    case Constant.GAGEDELIVERYKEY:
                        gageDeliveryBillQueryService.QueryGageDeliveryBillByAsync(new BillService.VO.GageDeliveryBillConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, queryBillCallBack);
                        break;
                }
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("查询注册仓单出错，错误原因为：" + exception.Message);
            }
        }

        private void FillBillCallback(object o)
        {
            SendOrPostCallback fill = FillBill;
            // Send blocks this worker thread until FillBill has run on the UI thread.
            this.billForm.synchronizationContest.Send(fill, o);
        }

        /// <summary>
        /// The list type tells which sub-tab the result belongs to.
        /// </summary>
        public void FillBill(object o)
        {
            if (o == null)
            {
                return;
            }
            try
            {
                BillService.BillMemoryData billMemoryData = BillService.BillMemoryData.GetInstance();
                string key;
                long totalCount;
                DataTable dataTable;
                if (o is List<RegisterBillCollectionVO>)
                {
                    key = Constant.AVAILABLEKEY;
                    dataTable = BillTable.NewTable(key, dictBillColumnInfo[key]);
                    foreach (RegisterBillCollectionVO vo in (List<RegisterBillCollectionVO>)o)
                    {
                        BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime);
                    }
                    totalCount = billMemoryData.RegisterBillTotalCount;
                }
                else if (o is List<TrusteeshipBillCollectionVO>)
                {
                    key = Constant.TRUSTEESHIIPBILLKEY;
                    dataTable = BillTable.NewTable(key, dictBillColumnInfo[key]);
                    foreach (TrusteeshipBillCollectionVO vo in (List<TrusteeshipBillCollectionVO>)o)
                    {
                        BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime);
                    }
                    totalCount = billMemoryData.TrusteeshipBillTotalCount;
                }
                else if (o is List<FinancingBillCollectionVO>)
                {
                    key = Constant.FINANCINGKEY;
                    dataTable = BillTable.NewTable(key, dictBillColumnInfo[key]);
                    foreach (FinancingBillCollectionVO vo in (List<FinancingBillCollectionVO>)o)
                    {
                        BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime);
                    }
                    totalCount = billMemoryData.FinancingBillTotalCount1;
                }
                else if (o is List<SellBillCollectionVO>)
                {
                    key = Constant.SELLBILLGKEY;
                    dataTable = BillTable.NewTable(key, dictBillColumnInfo[key]);
                    foreach (SellBillCollectionVO vo in (List<SellBillCollectionVO>)o)
                    {
                        BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime);
                    }
                    totalCount = billMemoryData.SellBillTotalCount;
                }
                else if (o is List<DeliveryBillCollectionVO>)
                {
                    key = Constant.DELIVERYKEY;
                    dataTable = BillTable.NewTable(key, dictBillColumnInfo[key]);
                    foreach (DeliveryBillCollectionVO vo in (List<DeliveryBillCollectionVO>)o)
                    {
                        BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime);
                    }
                    totalCount = billMemoryData.DeliveryBillTotalCount;
                }
                else if (o is List<IssueBillCollectionVO>)
                {
                    key = Constant.STORAGEBILLKEY;
                    dataTable = BillTable.NewTable(key, dictBillColumnInfo[key]);
                    foreach (IssueBillCollectionVO vo in (List<IssueBillCollectionVO>)o)
                    {
                        BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime);
                    }
                    totalCount = billMemoryData.IssueBillTotalCount;
                }
                else if (o is List<FrozenBillCollectionVO>)
                {
                    key = Constant.FROZENKEY;
                    dataTable = BillTable.NewTable(key, dictBillColumnInfo[key]);
                    foreach (FrozenBillCollectionVO vo in (List<FrozenBillCollectionVO>)o)
                    {
                        BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime);
                    }
                    totalCount = billMemoryData.FrozenBillTotalCount;
                }
                else
                {
                    key = Constant.GAGEDELIVERYKEY;
                    dataTable = BillTable.NewTable(key, dictBillColumnInfo[key]);
                    // Any other type throws here and is logged below; the grid is left as it was.
                    foreach (GageDeliveryBillCollectionVO vo in (List<GageDeliveryBillCollectionVO>)o)
                    {
                        BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime);
                    }
                    totalCount = billMemoryData.GageDeliveryBilltotalCount;
                }
                MyDataGridViewPage dgv = dictBillDgv[key];
                dgv.EnableBtn();
                DataTable dt = BillView.Library.DataGridViewHandle.DataTableSort(dataTable, string.Empty, "BillID", this.sortDirect);
                dgv.TotalCount = totalCount;
                dgv.DataSource = dt.DefaultView;
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("填充注册仓单datagrideview出错，错误原因：" + exception.Message);
            }
        }
        #endregion
    }
}
