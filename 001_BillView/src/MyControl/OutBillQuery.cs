using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace BillView.MyControl
{
    /// <summary>
    ///  出库申请查询
    /// </summary>
    public partial class OutBillQuery : UserControl
    {
        #region Init
        private BillForm billForm;

        private UtilFile.INI.IniFile OutBillQueryIniFile;

        /// <summary>
        /// 出库申请结果集关系
        /// Key:字段，Value：字段所需信息
        /// </summary>
        private Dictionary<string, VO.ColItemInfoVO> dictOutBillQueryColumnInfo = new Dictionary<string, VO.ColItemInfoVO>();

        /// <summary>
        /// 排序方式 ;DESC 或者ASC (默认升序)
        /// </summary>
        private string sortDirect = "ASC";

        /// <summary>
        /// 排序字段 (默认为出库申请单号)
        /// </summary>
        private string sortField = "OAI";

        private BillService.Service.ApplyOutBillQueryService outBillApplyQueryService = new BillService.Service.ApplyOutBillQueryService();

        public OutBillQuery(BillForm billForm)
        {
            InitializeComponent();
            this.billForm = billForm;
            // Paging events are attached once, here, so each click runs exactly one query.
            LoadOutBillApplyDelegate();
        }

        /// <summary>
        /// 加载委托事件
        /// </summary>
        private void LoadOutBillApplyDelegate()
        {
            this.dgvOutBillApply.FirstPage_Clicks += FirstPageClick;
            this.dgvOutBillApply.LastPage_Clicks += LastPageClick;
            this.dgvOutBillApply.NextPage_Clicks += NextPageClick;
            this.dgvOutBillApply.EndPage_Clicks += EndPageClick;
            this.dgvOutBillApply.Go_Clicks += GoClick;
        }

        private void OutBillQuery_Load(object sender, EventArgs e)
        {
            this.dgvOutBillApply.NumPerPage = Constant.PAGENUM;
            this.BackColor = SYSCommon.Library.SysColors.BackColor;
            this.ForeColor = SYSCommon.Library.SysColors.ForeColor;
            Library.DataGridViewHandle.SetDgvStyle(this.dgvOutBillApply);
        }

        private void FirstPageClick(object sender, EventArgs e)
        {
            this.dgvOutBillApply.PageIndex = 1;
            QueryOutBillApply();
        }

        private void LastPageClick(object sender, EventArgs e)
        {
            // Previous page; the index is clamped to 1.
            this.dgvOutBillApply.PageIndex--;
            if (this.dgvOutBillApply.PageIndex <= 0)
            {
                this.dgvOutBillApply.PageIndex = 1;
            }
            QueryOutBillApply();
        }

        private void NextPageClick(object sender, EventArgs e)
        {
            this.dgvOutBillApply.PageIndex++;
            if (this.dgvOutBillApply.PageIndex > this.dgvOutBillApply.PageCount)
            {
                this.dgvOutBillApply.PageIndex--;
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(Library.ReaderResourceObject.GetResourceString("AlreadyMaxPage"), Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            QueryOutBillApply();
        }

        private void EndPageClick(object sender, EventArgs e)
        {
            this.dgvOutBillApply.PageIndex = this.dgvOutBillApply.PageCount;
            this.QueryOutBillApply();
        }

        private void GoClick(object sender, EventArgs e)
        {
            // StrToLong returns -1 for text that is not a number; page numbers start at 1.
            if (UtilCommon.ConvertType.StrToLong(this.dgvOutBillApply.SearchPage) <= 0)
            {
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show("确保输入为数字", Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            long currentPage = this.dgvOutBillApply.PageIndex;
            this.dgvOutBillApply.PageIndex = UtilCommon.ConvertType.StrToLong(this.dgvOutBillApply.SearchPage);
            if (this.dgvOutBillApply.PageIndex > this.dgvOutBillApply.PageCount)
            {
                this.dgvOutBillApply.PageIndex = currentPage;
                OwnDrawControl.Zenvovel.Control.MyMessageBox.MyMessageBox.Show(Library.ReaderResourceObject.GetResourceString("PleaseCurPageLessMaxPage"), Library.ReaderResourceObject.GetResourceString("Reminder"), MessageBoxButtons.OK, (Icon)BillService.BillMemoryData.GetInstance().BillResourceManager.GetObject("Icon"));
                return;
            }
            this.QueryOutBillApply();
        }

        /// <summary>
        /// Must run before results arrive, because the DataTable columns come from this dictionary.
        /// </summary>
        internal void InitOutBillColumnInfo()
        {
            //查询字段头信息
            OutBillQueryIniFile = new UtilFile.INI.IniFile(string.Format("{0}{1}{2}", AppDomain.CurrentDomain.BaseDirectory, Constant.BillINIPATH, Constant.OUTBILLAPPLYNAME));
            Dictionary<string, string> dict = OutBillQueryIniFile.GetAllKeyValue(Constant.OUTBILLAPPLYKEY);
            //把dictionary字符串转换dictionary<字段名,字段信息>
            dictOutBillQueryColumnInfo = BillView.Library.DataGridViewHandle.GetDataGridViewColumnInfo(dict);
            BillView.Library.DataGridViewHandle.InitDataGridViewColumn(this.dgvOutBillApply.dgvDefine, dictOutBillQueryColumnInfo);
        }

        /// <summary>
        /// 出库申请查询信息数据集
        /// </summary>
        private DataSet outBillApplyDataSet;

        public void QueryOutBillApply()
        {
            // Paging buttons stay disabled until FillOutBillApply builds a dataset.
            dgvOutBillApply.DisableBtn();
            WaitCallback queryOutBillApplyCallBack = FillOutBillApplyCallback;
            BillService.VO.ApplyOutBillCoditionVO queryConditionVO = new BillService.VO.ApplyOutBillCoditionVO();
            queryConditionVO.CurrentPag = this.dgvOutBillApply.PageIndex;
            queryConditionVO.IsAscDesc = (short)("desc".Equals(this.sortDirect.ToLowerInvariant()) ? 1 : 0);
            queryConditionVO.PagNum = this.dgvOutBillApply.NumPerPage;
            queryConditionVO.SortFiled = this.sortField;
            try
            {
                outBillApplyQueryService.QueryApplyOutBillByAsync(queryConditionVO, queryOutBillApplyCallBack);
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("查询出库申请出错，错误原因为：" + exception.Message);
            }
        }

        private void FillOutBillApplyCallback(object o)
        {
            SendOrPostCallback fill = FillOutBillApply;
            // Send blocks this worker thread until FillOutBillApply has run on the UI thread.
            this.billForm.synchronizationContest.Send(fill, o);
        }

        public void FillOutBillApply(object o)
        {
            if (o == null)
            {
                return;
            }
            try
            {
                List<BillProtocol.Zenvovel.VO.BillResultCollectionVO.ApplyOutBillCollectionVO> outBillApplyInfoList = (List<BillProtocol.Zenvovel.VO.BillResultCollectionVO.ApplyOutBillCollectionVO>)o;
                outBillApplyDataSet = GetOutBillApplyDataSet(outBillApplyInfoList, dictOutBillQueryColumnInfo);
                if (outBillApplyDataSet != null)
                {
                    dgvOutBillApply.EnableBtn();
                    DataTable dt = BillView.Library.DataGridViewHandle.DataTableSort(outBillApplyDataSet.Tables["OutBillApplyTable"], string.Empty, "OutBillApplyID", this.sortDirect);
                    this.dgvOutBillApply.TotalCount = BillService.BillMemoryData.GetInstance().OutBillApplyTotalCount;
                    this.dgvOutBillApply.DataSource = dt.DefaultView;
                }
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("填充出库申请datagrideview出错，错误原因：" + exception.Message);
            }
        }

        /// <summary>
        /// 组装成dataset
        /// </summary>
        private DataSet GetOutBillApplyDataSet(List<BillProtocol.Zenvovel.VO.BillResultCollectionVO.ApplyOutBillCollectionVO> outBillApplyInfoList, Dictionary<string, VO.ColItemInfoVO> dictOrderColumnInfo)
        {
            DataSet ds = new DataSet();
            DataTable dataTable = new DataTable("OutBillApplyTable");
            try
            {
                foreach (var colItemInfo in dictOrderColumnInfo)
                {
                    Type columnType = BillView.Library.DataGridViewHandle.GetColumnType(colItemInfo.Value.DataType);
                    dataTable.Columns.Add(new DataColumn(colItemInfo.Key, columnType));
                }
                ds.Tables.Add(dataTable);
                foreach (BillProtocol.Zenvovel.VO.BillResultCollectionVO.ApplyOutBillCollectionVO vo in outBillApplyInfoList)
                {
                    DataRow dataRow = dataTable.NewRow();
                    if (dataTable.Columns.Contains("OutBillApplyID"))//出库申请单号
                    {
                        dataRow["OutBillApplyID"] = vo.OutBillApplyID;
                    }
                    if (dataTable.Columns.Contains("BillID"))//仓单号
                    {
                        dataRow["BillID"] = vo.BillID;
                    }
                    if (dataTable.Columns.Contains("BreedName"))//品种名称
                    {
                        dataRow["BreedName"] = vo.BreedName;
                    }
                    if (dataTable.Columns.Contains("WarehouseID"))//仓库编号
                    {
                        dataRow["WarehouseID"] = vo.WarehouseID;
                    }
                    if (dataTable.Columns.Contains("CommodityQty"))//商品数量
                    {
                        dataRow["CommodityQty"] = vo.CommodityQty;
                    }
                    if (dataTable.Columns.Contains("Unit"))//单位
                    {
                        dataRow["Unit"] = vo.CommodityUnit;
                    }
                    if (dataTable.Columns.Contains("UserName"))//提货人
                    {
                        dataRow["UserName"] = vo.UserName;
                    }
                    if (dataTable.Columns.Contains("OutBillType"))//出库方式，资源键 OutBillType{n}
                    {
                        dataRow["OutBillType"] = Library.ReaderResourceObject.GetResourceString(string.Format("OutBillType{0}", vo.OutBillType));
                    }
                    if (dataTable.Columns.Contains("TakeGoodsAddress"))//提货地址
                    {
                        dataRow["TakeGoodsAddress"] = vo.TakeGoodsAddress;
                    }
                    if (dataTable.Columns.Contains("PostCode"))//邮编
                    {
                        dataRow["PostCode"] = vo.PostCode;
                    }
                    if (dataTable.Columns.Contains("DispatchFee"))//提货/配送费用
                    {
                        dataRow["DispatchFee"] = vo.DispatchFee;
                    }
                    if (dataTable.Columns.Contains("ApplyStatus"))//申请状态，资源键 OutBillApplyStatus{n}
                    {
                        dataRow["ApplyStatus"] = Library.ReaderResourceObject.GetResourceString(string.Format("OutBillApplyStatus{0}", vo.ApplyStatus));
                    }
                    if (dataTable.Columns.Contains("CreateTime"))//创建时间
                    {
                        dataRow["CreateTime"] = vo.CreateTime;
                    }
                    dataTable.Rows.Add(dataRow);
                }
                return ds;
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("获取出库申请dataset出错，错误原因：" + exception.Message);
                return null;
            }
        }
        #endregion
    }
}
