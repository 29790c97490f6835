using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace BillView.MyControl
{
    /// <summary>
    ///  未注册仓单查询
    /// </summary>
    public partial class UnRegisterBillQuery : UserControl
    {
        #region Init
        private BillForm billForm;

        private UtilFile.INI.IniFile UnRegisterBillQueryIniFile;

        /// <summary>
        /// 未注册仓单结果集关系
        /// Key:字段，Value：字段所需信息
        /// </summary>
        private Dictionary<string, VO.ColItemInfoVO> dictUnRegisterBillQueryColumnInfo = new Dictionary<string, VO.ColItemInfoVO>();

        /// <summary>
        /// 排序方式 ;DESC 或者ASC (默认升序)
        /// </summary>
        private string sortDirect = "ASC";

        /// <summary>
        /// 排序字段 (默认为仓单号)
        /// </summary>
        private string sortField = "BII";

        private BillService.Service.UnRegisterBillQueryService unRegisterBillQueryService = new BillService.Service.UnRegisterBillQueryService();

        public UnRegisterBillQuery(BillForm billForm)
        {
            InitializeComponent();
            this.billForm = billForm;
            // Paging events are attached once, here, so each click runs exactly one query.
            LoadUnRegisterDelegate();
        }

        /// <summary>
        /// 加载委托事件
        /// </summary>
        private void LoadUnRegisterDelegate()
        {
            this.dgvUnRegisterBill.dgvDefine.ContextMenuStrip = this.contextMenuStripUnRegisterBill;
            this.dgvUnRegisterBill.FirstPage_Clicks += FirstPageClick;
            this.dgvUnRegisterBill.LastPage_Clicks += LastPageClick;
            this.dgvUnRegisterBill.NextPage_Clicks += NextPageClick;
            this.dgvUnRegisterBill.EndPage_Clicks += EndPageClick;
            this.dgvUnRegisterBill.Go_Clicks += GoClick;
        }

        private void UnRegisterBillQuery_Load(object sender, EventArgs e)
        {
            this.dgvUnRegisterBill.NumPerPage = Constant.PAGENUM;
            this.BackColor = SYSCommon.Library.SysColors.BackColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            Library.DataGridViewHandle.SetDgvStyle(this.dgvUnRegisterBill);
        }

        private void FirstPageClick(object sender, EventArgs e)
        {
            this.dgvUnRegisterBill.PageIndex = 1;
            QueryUnRegisterBill();
        }

        private void LastPageClick(object sender, EventArgs e)
        {
            // Previous page; the index is clamped to 1.
            this.dgvUnRegisterBill.PageIndex--;
            if (this.dgvUnRegisterBill.PageIndex <= 0)
            {
                this.dgvUnRegisterBill.PageIndex = 1;
            }
            QueryUnRegisterBill();
        }

        private void NextPageClick(object sender, EventArgs e)
        {
            this.dgvUnRegisterBill.PageIndex++;
            if (this.dgvUnRegisterBill.PageIndex > this.dgvUnRegisterBill.PageCount)
            {
                this.dgvUnRegisterBill.PageIndex--;
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(Library.ReaderResourceObject.GetResourceString("AlreadyMaxPage"), Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            QueryUnRegisterBill();
        }

        private void EndPageClick(object sender, EventArgs e)
        {
            this.dgvUnRegisterBill.PageIndex = this.dgvUnRegisterBill.PageCount;
            this.QueryUnRegisterBill();
        }

        private void GoClick(object sender, EventArgs e)
        {
            // StrToLong returns -1 for text that is not a number; page numbers start at 1.
            if (UtilCommon.ConvertType.StrToLong(this.dgvUnRegisterBill.SearchPage) <= 0)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("确保输入为数字", Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            long currentPage = this.dgvUnRegisterBill.PageIndex;
            this.dgvUnRegisterBill.PageIndex = UtilCommon.ConvertType.StrToLong(this.dgvUnRegisterBill.SearchPage);
            if (this.dgvUnRegisterBill.PageIndex > this.dgvUnRegisterBill.PageCount)
            {
                this.dgvUnRegisterBill.PageIndex = currentPage;
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(Library.ReaderResourceObject.GetResourceString("PleaseCurPageLessMaxPage"), Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            this.QueryUnRegisterBill();
        }

        /// <summary>
        /// Must run before results arrive, because the DataTable columns come from this dictionary.
        /// </summary>
        internal void InitUnRegisterBillQueryColumnInfo()
        {
            //查询字段头信息
            UnRegisterBillQueryIniFile = new UtilFile.INI.IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, Constant.BillINIPATH, Constant.UNREGISTERBILLNAME));
            Dictionary<string, string> dict = UnRegisterBillQueryIniFile.GetAllKeyValue(Constant.UNREGISTERBILLKEY);
            //把dictionary字符串转换dictionary<字段名,字段信息>
            dictUnRegisterBillQueryColumnInfo = BillView.Library.DataGridViewHandle.GetDataGridViewColumnInfo(dict);
            BillView.Library.DataGridViewHandle.InitDataGridViewColumn(this.dgvUnRegisterBill.dgvDefine, dictUnRegisterBillQueryColumnInfo);
        }

        /// <summary>
        /// 初始化未注册仓单快捷菜单：显示项、保存列宽、数据导出
        /// </summary>
        internal void InitUnRegisterBillContextMenuStrip()
        {
            try
            {
                ToolStripMenuItem tsmShow = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStripUnRegisterBill.Items.Add(tsmShow);
                foreach (KeyValuePair<string, VO.ColItemInfoVO> item in dictUnRegisterBillQueryColumnInfo)
                {
                    VO.ColItemInfoVO vo = item.Value;
                    if (vo.DisplayType != 2)
                    {
                        ToolStripMenuItem tsmShowItem = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString(item.Key), null, null, item.Key);
                        tsmShow.DropDownItems.Add(tsmShowItem);
                        tsmShowItem.Checked = vo.DisplayType == 0;
                        tsmShowItem.Click += new EventHandler(UnRegisterBillStripMenuItems_Click);
                    }
                }
                //保存列宽
                ToolStripMenuItem tsmRecodPlot = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString("SavePlotItem"));
                contextMenuStripUnRegisterBill.Items.Add(tsmRecodPlot);
                tsmRecodPlot.Click += new EventHandler(SaveUnRegisterBillPlot_Click);

                //数据导出
                ToolStripMenuItem tsmExported = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString("DataExport"));
                contextMenuStripUnRegisterBill.Items.Add(tsmExported);
                ToolStripMenuItem tsmExportedXls = new ToolStripMenuItem(Library.ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                tsmExported.DropDownItems.Add(tsmExportedXls);
                tsmExportedXls.Click += new EventHandler(UnRegisterBillExport_Click);
            }
            catch (Exception ex)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("初始化未注册仓单快捷菜单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 控制gridview 项的显示
        /// </summary>
        private void UnRegisterBillStripMenuItems_Click(object sender, EventArgs e)
        {
            Library.DataGridViewHandle.ShowDataGridViewItems(sender, dictUnRegisterBillQueryColumnInfo, this.dgvUnRegisterBill.dgvDefine);
        }

        /// <summary>
        /// 保存列宽到ini文件
        /// </summary>
        private void SaveUnRegisterBillPlot_Click(object sender, EventArgs e)
        {
            Library.DataGridViewHandle.SaveDataGridViewPlot(UnRegisterBillQueryIniFile, Constant.UNREGISTERBILLKEY, dictUnRegisterBillQueryColumnInfo, this.dgvUnRegisterBill.dgvDefine);
        }

        /// <summary>
        /// 导出未注册仓单
        /// </summary>
        private void UnRegisterBillExport_Click(object sender, EventArgs e)
        {
            Library.DataGridViewHandle.DataGridViewToExcel(this.dgvUnRegisterBill.dgvDefine);
        }

        /// <summary>
        /// 未注册查询信息数据集
        /// </summary>
        private DataSet unRegisterBillDataSet;

        public void QueryUnRegisterBill()
        {
            // Paging buttons stay disabled until FillUnRegisterBill builds a dataset.
            dgvUnRegisterBill.DisableBtn();
            WaitCallback queryUnRegisterCallBack = FillUnRegisterBillCallback;
            BillService.VO.UnRegisterBillConditionVO queryConditionVO = new BillService.VO.UnRegisterBillConditionVO();
            queryConditionVO.CurrentPag = this.dgvUnRegisterBill.PageIndex;
            queryConditionVO.IsAscDesc = (short)("desc".Equals(this.sortDirect.ToLowerInvariant()) ? 1 : 0);
            queryConditionVO.PagNum = this.dgvUnRegisterBill.NumPerPage;
            queryConditionVO.SortFiled = this.sortField;
            try
            {
                unRegisterBillQueryService.QueryUnRegisterBillByAsync(queryConditionVO, queryUnRegisterCallBack);
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("查询未注册仓单出错，错误原因为：" + exception.Message);
            }
        }

        private void FillUnRegisterBillCallback(object o)
        {
            SendOrPostCallback fill = FillUnRegisterBill;
            // Send blocks this worker thread until FillUnRegisterBill has run on the UI thread.
            this.billForm.synchronizationContest.Send(fill, o);
        }

        public void FillUnRegisterBill(object o)
        {
            if (o == null)
            {
                return;
            }
            try
            {
                List<BillProtocol.Zenvovel.VO.BillResultCollectionVO.UnRegisterBillCollectionVO> unRegisterBillInfoList = (List<BillProtocol.Zenvovel.VO.BillResultCollectionVO.UnRegisterBillCollectionVO>)o;
                unRegisterBillDataSet = GetUnRegisterBillDataSet(unRegisterBillInfoList, dictUnRegisterBillQueryColumnInfo);
                if (unRegisterBillDataSet != null)
                {
                    dgvUnRegisterBill.EnableBtn();
                    DataTable dt = BillView.Library.DataGridViewHandle.DataTableSort(unRegisterBillDataSet.Tables["UnRegisterBillTable"], string.Empty, "BillID", this.sortDirect);
                    this.dgvUnRegisterBill.TotalCount = BillService.BillMemoryData.GetInstance().UnRegisterBilltotalCount;
                    this.dgvUnRegisterBill.DataSource = dt.DefaultView;
                }
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("填充未注册仓单datagrideview出错，错误原因：" + exception.Message);
            }
        }

        /// <summary>
        /// 组装成dataset
        /// </summary>
        private DataSet GetUnRegisterBillDataSet(List<BillProtocol.Zenvovel.VO.BillResultCollectionVO.UnRegisterBillCollectionVO> unRegisterBillInfoList, Dictionary<string, VO.ColItemInfoVO> dictOrderColumnInfo)
        {
            DataSet ds = new DataSet();
            DataTable dataTable = new DataTable("UnRegisterBillTable");
            try
            {
                foreach (var colItemInfo in dictOrderColumnInfo)
                {
                    Type columnType = BillView.Library.DataGridViewHandle.GetColumnType(colItemInfo.Value.DataType);
                    dataTable.Columns.Add(new DataColumn(colItemInfo.Key, columnType));
                }
                ds.Tables.Add(dataTable);
                foreach (BillProtocol.Zenvovel.VO.BillResultCollectionVO.UnRegisterBillCollectionVO vo in unRegisterBillInfoList)
                {
                    BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime);
                }
                return ds;
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("获取未注册仓单dataset出错，错误原因：" + exception.Message);
                return null;
            }
        }
        #endregion
    }
}
