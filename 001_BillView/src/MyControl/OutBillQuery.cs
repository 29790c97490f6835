/*
 * Supplies the outbound-apply specifics to BillPageQuery: which service runs a page query, where
 * the total count comes from, and how each ApplyOutBillCollectionVO becomes a row. The public
 * query method and the internal column-info initializer only forward to base members.
 */
using System.Data;
using System.Threading;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillView.MyControl
{
    /// <summary>
    ///  出库申请查询
    /// </summary>
    public class OutBillQuery : BillPageQuery<ApplyOutBillCollectionVO>
    {
        private BillService.Service.ApplyOutBillQueryService outBillApplyQueryService = new BillService.Service.ApplyOutBillQueryService();

        /// <summary>
        /// 排序字段默认为出库申请单号
        /// </summary>
        public OutBillQuery(BillForm billForm)
            : base(billForm, Constant.OUTBILLAPPLYKEY, "出库申请", "OAI", "OutBillApplyID")
        {
        }

        internal void InitOutBillColumnInfo()
        {
            InitPageColumnInfo();
        }

        public void QueryOutBillApply()
        {
            QueryCurrent();
        }

        protected override void QueryPage(long currentPag, long pagNum, short isAscDesc, WaitCallback callback)
        {
            // Page index, page size and order come from the caller; the sort field is this
            // instance's sortField, and callback is handed straight to the service.
            outBillApplyQueryService.QueryApplyOutBillByAsync(new BillService.VO.ApplyOutBillCoditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, callback);
        }

        protected override long TotalCount()
        {
            // The total is read from the shared BillMemoryData instance, not counted from the rows
            // of the page.
            return BillService.BillMemoryData.GetInstance().OutBillApplyTotalCount;
        }

        protected override void AddRow(DataTable dataTable, ApplyOutBillCollectionVO vo)
        {
            // SetField drops values whose column the ini file does not define, and defined columns
            // that no line below sets stay DBNull.
            DataRow dataRow = dataTable.NewRow();
            BillTable.SetField(dataRow, "OutBillApplyID", vo.OutBillApplyID);//出库申请单号
            BillTable.SetField(dataRow, "BillID", vo.BillID);//仓单号
            BillTable.SetField(dataRow, "BreedName", vo.BreedName);//品种名称
            BillTable.SetField(dataRow, "WarehouseID", vo.WarehouseID);//仓库编号
            BillTable.SetField(dataRow, "CommodityQty", vo.CommodityQty);//商品数量
            BillTable.SetField(dataRow, "Unit", vo.CommodityUnit);//单位
            BillTable.SetField(dataRow, "UserName", vo.UserName);//提货人
            BillTable.SetField(dataRow, "OutBillType", Library.ReaderResourceObject.GetResourceString(string.Format("OutBillType{0}", vo.OutBillType)));//出库方式，资源键 OutBillType{n}
            BillTable.SetField(dataRow, "TakeGoodsAddress", vo.TakeGoodsAddress);//提货地址
            BillTable.SetField(dataRow, "PostCode", vo.PostCode);//邮编
            BillTable.SetField(dataRow, "DispatchFee", vo.DispatchFee);//提货/配送费用
            BillTable.SetField(dataRow, "ApplyStatus", Library.ReaderResourceObject.GetResourceString(string.Format("OutBillApplyStatus{0}", vo.ApplyStatus)));//申请状态，资源键 OutBillApplyStatus{n}
            BillTable.SetField(dataRow, "CreateTime", vo.CreateTime);//创建时间
            // The row joins the table only after every field is set.
            dataTable.Rows.Add(dataRow);
        }
    }
}
