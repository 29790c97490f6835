/*
 * Shows bills that have already left the warehouse in the single paged grid of BillPageQuery. The
 * server sorts on "BII" and the page is sorted locally on BillID. The owner calls
 * InitAlreadOutBillQueryColumnInfo, then InitAlreadOutBillContextMenuStrip (which needs the ini
 * file and the columns set up by the first call), then QueryAlreadOutBill. Pages come back through
 * OutBillQueryService, and each result becomes one row.
 */
using System.Data;
using System.Threading;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillView.MyControl
{
    /// <summary>
    ///  已出库仓单查询
    /// </summary>
    public class AlreadOutBillQuery : BillPageQuery<OutBillCollectionVO>
    {
        private BillService.Service.OutBillQueryService alreadOutBillQueryService = new BillService.Service.OutBillQueryService();

        /// <summary>
        /// 排序字段默认为仓单号
        /// </summary>
        public AlreadOutBillQuery(BillForm billForm)
            : base(billForm, Constant.ALREADOUTBILLKEY, "已出库仓单", "BII", "BillID")
        {
        }

        internal void InitAlreadOutBillQueryColumnInfo()
        {
            InitPageColumnInfo();
        }

        internal void InitAlreadOutBillContextMenuStrip()
        {
            InitPageContextMenuStrip();
        }

        public void QueryAlreadOutBill()
        {
            QueryCurrent();
        }

        protected override void QueryPage(long currentPag, long pagNum, short isAscDesc, WaitCallback callback)
        {
            // Passes the inherited sortField ("BII") and the page index and size taken straight
            // from the grid.
            alreadOutBillQueryService.QueryOutBillByAsync(new BillService.VO.OutBillQueryConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, callback);
        }

        protected override long TotalCount()
        {
            // The total comes from the shared memory data, not from the page result. The base
            // class uses it for the page count.
            return BillService.BillMemoryData.GetInstance().OutBillTotalCount;
        }

        protected override void AddRow(DataTable dataTable, OutBillCollectionVO vo)
        {
            DataRow dataRow = BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime);
            BillTable.SetField(dataRow, "OutBillApplyID", vo.OutBillApplyID);//出库申请单号
        }
    }
}
