/*
 * Shows split bills on three sub-tabs (done, applied, failed) that share one service and one
 * result type. QueryBill turns the sub-tab's position in billKeys into the BillState filter and
 * wraps the key in the callback, so FillBill knows which grid to fill. Each
 * SpearateBillCollectionVO becomes a row, and the page goes to ShowPage with the stored split-bill
 * total.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;

namespace BillView.MyControl
{
    /// <summary>
    ///  拆单管理：每种拆单状态一个子页签（已拆单、拆单申请、拆单失败）
    /// </summary>
    public class SplitBillQuery : BillTabQuery
    {
        private BillService.Service.SpearateBillQueryService spearateBillQueryService = new BillService.Service.SpearateBillQueryService();

        /// <summary>
        /// 排序字段默认为拆单编号
        /// </summary>
        public SplitBillQuery(BillForm billForm)
            : base(billForm, "tabSplitBill", "SBI", new string[] { Constant.ALREADYKEY, Constant.SPLITBILLAPPLYKEY, Constant.SPLITBILLFAILUEKEY })
        {
        }

        /// <summary>
        /// Forwards to InitBillColumnInfo; it must run before any split-bill result is filled.
        /// </summary>
        internal void InitSplitBillColumnInfo()
        {
            InitBillColumnInfo();
        }

        /// <summary>
        /// 刷新当前拆单子页签
        /// </summary>
        public void RefreshTabSplitBill()
        {
            QueryCurrent();
        }

        /// <summary>
        /// 查询一页该状态的拆单（BillState：1 已拆单 2 拆单申请 3 拆单失败，与子页签顺序相同）
        /// </summary>
        protected override void QueryBill(string key)
        {
            // Looked up before the try, so an unknown key throws KeyNotFoundException to the
            // caller.
            MyDataGridViewPage dgv = dictBillDgv[key];
            // Paging buttons stay disabled until FillBill builds the table.
            dgv.DisableBtn();
            // All states share one service and one result type, so the callback carries the key.
            WaitCallback querySplitBillCallBack = delegate (object o) { FillBillCallback(key, o); };
            BillService.VO.SpearateBillQueryConditonVO queryConditionVO = new BillService.VO.SpearateBillQueryConditonVO();
            queryConditionVO.CurrentPag = dgv.PageIndex;
            queryConditionVO.IsAscDesc = IsAscDesc();
            queryConditionVO.PagNum = dgv.NumPerPage;
            queryConditionVO.SortFiled = this.sortField;
            // The index into billKeys plus one: SPLITBILLAPPLYKEY sits at index 1, giving
            // BillState 2.
            queryConditionVO.BillState = (short)(Array.IndexOf(billKeys, key) + 1);
            try
            {
                // Only exceptions thrown while starting the request are logged here.
                spearateBillQueryService.QuerySpearateBillByAsync(queryConditionVO, querySplitBillCallBack);
            }
            catch (Exception exception)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("查询拆单出错，错误原因为：" + exception.Message);
            }
        }

        private void FillBillCallback(string key, object o)
        {
            // The key captured in QueryBill rides along to FillBill through this delegate.
            SendToForm(delegate (object state) { FillBill(key, state); }, o);
        }

        public void FillBill(string key, object o)
        {
            // A null result leaves the grid untouched.
            if (o == null)
            {
                return;
            }
            try
            {
                DataTable dataTable = BillTable.NewTable(key, dictBillColumnInfo[key]);
                // A result of any other type fails this cast and is logged below.
                foreach (SpearateBillCollectionVO vo in (List<SpearateBillCollectionVO>)o)
                {
                    DataRow dataRow = dataTable.NewRow();
                    BillTable.SetField(dataRow, "SpearateBillID", vo.SpearateBillID);//拆单编号
                    BillTable.SetField(dataRow, "BillID", vo.BillID);//仓单号
                    BillTable.SetField(dataRow, "NewBillID", vo.NewBillID);//拆出的新仓单号
                    BillTable.SetField(dataRow, "BreedName", vo.BreedName);//品种名称
                    BillTable.SetField(dataRow, "SplitBillQty", vo.SplitBillQty);//拆出数量
                    BillTable.SetField(dataRow, "Unit", vo.CommodityUnit);//单位
                    BillTable.SetField(dataRow, "CreateTime", vo.CreateTime);//创建时间
                    dataTable.Rows.Add(dataRow);
                }
                // The same SpearateBillTotalCount serves whichever state this page belongs to,
                // read when the result is filled.
                ShowPage(dictBillDgv[key], dataTable, "SpearateBillID", BillService.BillMemoryData.GetInstance().SpearateBillTotalCount);
            }
            catch (Exception exception)
            {
                // Covers failed casts, a missing column-info entry for the key, and errors from
                // ShowPage.
                BillService.BillMemoryData.GetInstance().BillLogger.Error("填充拆单datagrideview出错，错误原因：" + exception.Message);
            }
        }
    }
}
