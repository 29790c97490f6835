/*
 * Supplies the unregistered-bill specifics to BillPageQuery: the service that runs a page query,
 * the total held in BillMemoryData, and rows built by BillTable.AddBillRow. The public and
 * internal methods only forward to base members.
 */
using System.Data;
using System.Threading;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;

namespace BillView.MyControl
{
    /// <summary>
    ///  未注册仓单查询
    /// </summary>
    public class UnRegisterBillQuery : BillPageQuery<UnRegisterBillCollectionVO>
    {
        private BillService.Service.UnRegisterBillQueryService unRegisterBillQueryService = new BillService.Service.UnRegisterBillQueryService();

        /// <summary>
        /// 排序字段默认为仓单号
        /// </summary>
        public UnRegisterBillQuery(BillForm billForm)
            : base(billForm, Constant.UNREGISTERBILLKEY, "未注册仓单", "BII", "BillID")
        {
        }

        internal void InitUnRegisterBillQueryColumnInfo()
        {
            InitPageColumnInfo();
        }

        internal void InitUnRegisterBillContextMenuStrip()
        {
            InitPageContextMenuStrip();
        }

        public void QueryUnRegisterBill()
        {
            QueryCurrent();
        }

        protected override void QueryPage(long currentPag, long pagNum, short isAscDesc, WaitCallback callback)
        {
            // Paging, order and callback come from the caller; the sort field is this instance's
            // sortField.
            unRegisterBillQueryService.QueryUnRegisterBillByAsync(new BillService.VO.UnRegisterBillConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, callback);
        }

        protected override long TotalCount()
        {
            // Read from the shared singleton, not counted from the page.
            return BillService.BillMemoryData.GetInstance().UnRegisterBilltotalCount;
        }

        protected override void AddRow(DataTable dataTable, UnRegisterBillCollectionVO vo)
        {
            // Uses the same field mapping as the registered-bill sub-tabs.
            BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime);
        }
    }
}
