using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace BillView.MyControl
{
    /// <summary>
    ///  已出库仓单查询
    /// </summary>
    public partial class AlreadOutBillQuery : UserControl
    {
        #region Init
        private BillForm billForm;

        private UtilFile.INI.IniFile AlreadOutBillQueryIniFile;

        /// <summary>
        /// 已出库仓单结果集关系
        /// Key:字段，Value：字段所需信息
        /// </summary>
        private Dictionary<string, VO.ColItemInfoVO> dictAlreadOutBillQueryColumnInfo = new Dictionary<string, VO.ColItemInfoVO>();

        /// <summary>
        /// 排序方式 ;DESC 或者ASC (默认升序)
        /// </summary>
        private string sortDirect = "ASC";

        /// <summary>
        /// 排序字段 (默认为仓单号)
        /// </summary>
        private string sortField = "BII";

        private BillService.Service.OutBillQueryService alreadOutBillQueryService = new BillService.Service.OutBillQueryService();

        public AlreadOutBillQuery(BillForm billForm)
        {
            InitializeComponent();
            this.billForm = billForm;
            // Paging events are attached once, here, so each click runs exactly one query.
            LoadAlreadOutDelegate();
        }

        /// <summary>
        /// 加载委托事件
        /// </summary>
        private void LoadAlreadOutDelegate()
        {
            this.dgvAlreadOutBill.dgvDefine.ContextMenuStrip = this.contextMenuStripAlreadOutBill;
            this.dgvAlreadOutBill.FirstPage_Clicks += FirstPageClick;
            this.dgvAlreadOutBill.LastPage_Clicks += LastPageClick;
            this.dgvAlreadOutBill.NextPage_Clicks += NextPageClick;
            this.dgvAlreadOutBill.EndPage_Clicks += EndPageClick;
            this.dgvAlreadOutBill.Go_Clicks += GoClick;
        }

        private void AlreadOutBillQuery_Load(object sender, EventArgs e)
        {
            this.dgvAlreadOutBill.NumPerPage = Constant.PAGENUM;
            this.BackColor = SYSCommon.Library.SysColors.BackColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            Library.DataGridViewHandle.SetDgvStyle(this.dgvAlreadOutBill);
        }

        private void FirstPageClick(object sender, EventArgs e)
        {
            this.dgvAlreadOutBill.PageIndex = 1;
            QueryAlreadOutBill();
        }

        private void LastPageClick(object sender, EventArgs e)
        {
            // Previous page; the index is clamped to 1.
            this.dgvAlreadOutBill.PageIndex--;
            if (this.dgvAlreadOutBill.PageIndex <= 0)
            {
                this.dgvAlreadOutBill.PageIndex = 1;
            }
            QueryAlreadOutBill();
        }

        private void NextPageClick(object sender, EventArgs e)
        {
            this.dgvAlreadOutBill.PageIndex++;
            if (this.dgvAlreadOutBill.PageIndex > this.dgvAlreadOutBill.PageCount)
            {
                this.dgvAlreadOutBill.PageIndex--;
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(Library.ReaderResourceObject.GetResourceString("AlreadyMaxPage"), Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            QueryAlreadOutBill();
        }

        private void EndPageClick(object sender, EventArgs e)
        {
            this.dgvAlreadOutBill.PageIndex = this.dgvAlreadOutBill.PageCount;
            this.QueryAlreadOutBill();
        }

        private void GoClick(object sender, EventArgs e)
        {
            // StrToLong returns -1 for text that is not a number; page numbers start at 1.
            if (UtilCommon.ConvertType.StrToLong(this.dgvAlreadOutBill.SearchPage) <= 0)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("确保输入为数字", Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            long currentPage = this.dgvAlreadOutBill.PageIndex;
            this.dgvAlreadOutBill.PageIndex = UtilCommon.ConvertType.StrToLong(this.dgvAlreadOutBill.SearchPage);
            if (this.dgvAlreadOutBill.PageIndex > this.dgvAlreadOutBill.PageCount)
            {
                this.dgvAlreadOutBill.PageIndex = currentPage;
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(Library.ReaderResourceObject.GetResourceString("PleaseCurPageLessMaxPage"), Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            this.QueryAlreadOutBill();
        }

        /// <summary>
        /// Must run before results arrive, because the DataTable columns come from this dictionary.
        /// </summary>
        internal void InitAlreadOutBillQueryColumnInfo()
        {
            //查询字段头信息
            AlreadOutBillQueryIniFile = new UtilFile.INI.IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, Constant.BillINIPATH, Constant.ALREADOUTBILLNAME));
            Dictionary<string, string> dict = AlreadOutBillQueryIniFile.GetAllKeyValue(Constant.ALREADOUTBILLKEY);
            //把dictionary字符串转换dictionary<字段名,字段信息>
            dictAlreadOutBillQueryColumnInfo = BillView.Library.DataGridViewHandle.GetDataGridViewColumnInfo(dict);
            BillView.Library.DataGridViewHandle.InitDataGridViewColumn(this.dgvAlreadOutBill.dgvDefine, dictAlreadOutBillQueryColumnInfo);
        }

        /// <summary>
        /// 初始化已出库仓单快捷菜单：显示项、保存列宽、数据导出
        /// </summary>
        internal void InitAlreadOutBillContextMenuStrip()
        {
            try
            {
                ToolStripMenuItem tsmShow = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStripAlreadOutBill.Items.Add(tsmShow);
                foreach (KeyValuePair<string, VO.ColItemInfoVO> item in dictAlreadOutBillQueryColumnInfo)
                {
                    VO.ColItemInfoVO vo = item.Value;
                    if (vo.DisplayType != 2)
                    {
                        ToolStripMenuItem tsmShowItem = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString(item.Key), null, null, item.Key);
                        tsmShow.DropDownItems.Add(tsmShowItem);
                        tsmShowItem.Checked = vo.DisplayType == 0;
                        tsmShowItem.Click += new EventHandler(AlreadOutBillStripMenuItems_Click);
                    }
                }
                //保存列宽
                ToolStripMenuItem tsmRecodPlot = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString("SavePlotItem"));
                contextMenuStripAlreadOutBill.Items.Add(tsmRecodPlot);
                tsmRecodPlot.Click += new EventHandler(SaveAlreadOutBillPlot_Click);

                //数据导出
                ToolStripMenuItem tsmExported = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString("DataExport"));
                contextMenuStripAlreadOutBill.Items.Add(tsmExported);
                ToolStripMenuItem tsmExportedXls = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                tsmExported.DropDownItems.Add(tsmExportedXls);
                tsmExportedXls.Click += new EventHandler(AlreadOutBillExport_Click);
            }
            catch (Exception ex)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("初始化已出库仓单快捷菜单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 控制gridview 项的显示
        /// </summary>
        private void AlreadOutBillStripMenuItems_Click(object sender, EventArgs e)
        {
            Library.DataGridViewHandle.ShowDataGridViewItems(sender, dictAlreadOutBillQueryColumnInfo, this.dgvAlreadOutBill.dgvDefine);
        }

        /// <summary>
        /// 保存列宽到ini文件
        /// </summary>
        private void SaveAlreadOutBillPlot_Click(object sender, EventArgs e)
        {
            Library.DataGridViewHandle.SaveDataGridViewPlot(AlreadOutBillQueryIniFile, Constant.ALREADOUTBILLKEY, dictAlreadOutBillQueryColumnInfo, this.dgvAlreadOutBill.dgvDefine);
        }

        /// <summary>
        /// 导出已出库仓单
        /// </summary>
        private void AlreadOutBillExport_Click(object sender, EventArgs e)
        {
            Library.DataGridViewHandle.DataGridViewToExcel(this.dgvAlreadOutBill.dgvDefine);
        }

        /// <summary>
        /// 已出库查询信息数据集
        /// </summary>
        private DataSet alreadOutBillDataSet;

        public void QueryAlreadOutBill()
        {
            // Paging buttons stay disabled until FillAlreadOutBill builds a dataset.
            dgvAlreadOutBill.DisableBtn();
            WaitCallback queryAlreadOutCallBack = FillAlreadOutBillCallback;
            BillService.VO.OutBillQueryConditionVO queryConditionVO = new BillService.VO.OutBillQueryConditionVO();
            queryConditionVO.CurrentPag = this.dgvAlreadOutBill.PageIndex;
            queryConditionVO.IsAscDesc = (short)("desc".Equals(this.sortDirect.ToLowerInvariant()) ? 1 : 0);
            queryConditionVO.PagNum = this.dgvAlreadOutBill.NumPerPage;
            queryConditionVO.SortFiled = this.sortField;
            try
            {
                alreadOutBillQueryService.QueryOutBillByAsync(queryConditionVO, queryAlreadOutCallBack);
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("查询已出库仓单出错，错误原因为：" + exception.Message);
            }
        }

        private void FillAlreadOutBillCallback(object o)
        {
            SendOrPostCallback fill = FillAlreadOutBill;
            // Send blocks this worker thread until FillAlreadOutBill has run on the UI thread.
            this.billForm.synchronizationContest.Send(fill, o);
        }

        public void FillAlreadOutBill(object o)
        {
            if (o == null)
            {
                return;
            }
            try
            {
                List<BillProtocol.Zenvovel.VO.BillResultCollectionVO.OutBillCollectionVO> alreadOutBillInfoList = (List<BillProtocol.Zenvovel.VO.BillResultCollectionVO.OutBillCollectionVO>)o;
                alreadOutBillDataSet = GetAlreadOutBillDataSet(alreadOutBillInfoList, dictAlreadOutBillQueryColumnInfo);
                if (alreadOutBillDataSet != null)
                {
                    dgvAlreadOutBill.EnableBtn();
                    DataTable dt = BillView.Library.DataGridViewHandle.DataTableSort(alreadOutBillDataSet.Tables["AlreadOutBillTable"], string.Empty, "BillID", this.sortDirect);
                    this.dgvAlreadOutBill.TotalCount = BillService.BillMemoryData.GetInstance().OutBillTotalCount;
                    this.dgvAlreadOutBill.DataSource = dt.DefaultView;
                }
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("填充已出库仓单datagrideview出错，错误原因：" + exception.Message);
            }
        }

        /// <summary>
        /// 组装成dataset
        /// </summary>
        private DataSet GetAlreadOutBillDataSet(List<BillProtocol.Zenvovel.VO.BillResultCollectionVO.OutBillCollectionVO> alreadOutBillInfoList, Dictionary<string, VO.ColItemInfoVO> dictOrderColumnInfo)
        {
            DataSet ds = new DataSet();
            DataTable dataTable = new DataTable("AlreadOutBillTable");
            try
            {
                foreach (var colItemInfo in dictOrderColumnInfo)
                {
                    Type columnType = BillView.Library.DataGridViewHandle.GetColumnType(colItemInfo.Value.DataType);
                    dataTable.Columns.Add(new DataColumn(colItemInfo.Key, columnType));
                }
                ds.Tables.Add(dataTable);
                foreach (BillProtocol.Zenvovel.VO.BillResultCollectionVO.OutBillCollectionVO vo in alreadOutBillInfoList)
                {
                    DataRow dataRow = BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime);
                    if (dataTable.Columns.Contains("OutBillApplyID"))//出库申请单号
                    {
                        dataRow["OutBillApplyID"] = vo.OutBillApplyID;
                    }
                }
                return ds;
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("获取已出库仓单dataset出错，错误原因：" + exception.Message);
                return null;
            }
        }
        #endregion
    }
}
