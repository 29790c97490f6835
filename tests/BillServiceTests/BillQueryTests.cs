/*
 * Checks the bill query services against the fixture's data set. Each list service must return the
 * expected IDs for a given page, page size, sort column and direction, and leave its total row
 * count in the matching BillMemoryData property. Synchronous queries return their list directly.
 * Asynchronous ones take a callback that BillStandIn.Await turns back into a return value, and the
 * server-time query is checked the same way. The totals are read from the singleton right after
 * each query, so every total assertion depends on the query just before it.
 */
using System.Collections.Generic;
using System.Linq;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using BillService;
using BillService.Service;
using BillService.VO;
using Xunit;

namespace BillServiceTests
{
    /// <summary>Each kind of receipt listed, paged, total in BillMemoryData; the server time.</summary>
    public class BillQueryTests : IClassFixture<BillStandIn>
    {
        /// <summary>
        /// The process-wide singleton the query services write their totals into; reading a
        /// property after a query shows that query's total, not a value fixed when the test class
        /// was built.
        /// </summary>
        private readonly BillMemoryData data = BillMemoryData.GetInstance();

        /// <summary>
        /// Takes the fixture only so that xUnit builds it, which logs on and wires the communicator
        /// before any query runs.
        /// </summary>
        public BillQueryTests(BillStandIn standIn)
        {
        }

        [Fact]
        public void ListsReceiptKindsBySync()
        {
            // Six registered receipts sorted by BII with IsAscDesc 1, four per page: page 1 takes
            // four rows and page 2 the last two, 1012 then 1011, which matches a descending order.
            List<RegisterBillCollectionVO> registered = new RegisterBillQueryService().QueryRegisterBillBySync(
                new RegisterBillQueryConditionVO { CurrentPag = 2, PagNum = 4, SortFiled = "BII", IsAscDesc = 1 });
            Assert.Equal(new long[] { 1012, 1011 }, registered.Select(b => b.BillID));
            Assert.Equal(6, data.RegisterBillTotalCount);

            // IsAscDesc 0 sorts ascending, so page 1 at two per page holds 1001 and 1002 of the
            // three unregistered receipts.
            List<UnRegisterBillCollectionVO> unregistered = new UnRegisterBillQueryService().QueryUnRegisterBillBySync(
                new UnRegisterBillConditionVO { CurrentPag = 1, PagNum = 2, SortFiled = "BII", IsAscDesc = 0 });
            Assert.Equal(new long[] { 1001, 1002 }, unregistered.Select(b => b.BillID));
            Assert.Equal(3, data.UnRegisterBilltotalCount);

            // No sort direction is set; the assert finds one application by BillID, so row order
            // does not matter here.
            List<RegisterBillApplyCollectionVO> applies = new RegisterBillApplyService().QueryRegisterBillApplyBySync(
                new RegisterBillApplyConditionVO { CurrentPag = 1, PagNum = 40, SortFiled = "BII" });
            Assert.Equal(4, data.RegisterBillApplytotalCount);
            Assert.Equal("仓库凭证号不符", applies.Single(a => a.BillID == 1005).ApplyMessage);

            // BillState 1 filters the split list down to one row, whose new receipt is 1016.
            List<SpearateBillCollectionVO> splits = new SpearateBillQueryService().QuerySpearateBillBySync(
                new SpearateBillQueryConditonVO { CurrentPag = 1, PagNum = 40, BillState = 1 });
            Assert.Equal(1016, splits.Single().NewBillID);
            Assert.Equal(1, data.SpearateBillTotalCount);

            // Sorting by OAI descending puts the two highest of the three application IDs on page
            // 1, 300001 before 300000.
            List<ApplyOutBillCollectionVO> outApplies = new ApplyOutBillQueryService().QueryApplyOutBillBySync(
                new ApplyOutBillCoditionVO { CurrentPag = 1, PagNum = 2, SortFiled = "OAI", IsAscDesc = 1 });
            Assert.Equal(new long[] { 300001, 300000 }, outApplies.Select(a => a.OutBillApplyID));
            Assert.Equal(3, data.OutBillApplyTotalCount);

            // No sort direction is given; the two already-out receipts must still come back as
            // 1101 then 1102.
            List<OutBillCollectionVO> outBills = new OutBillQueryService().QueryOutBillBySync(
                new OutBillQueryConditionVO { CurrentPag = 1, PagNum = 40, SortFiled = "BII" });
            Assert.Equal(new long[] { 1101, 1102 }, outBills.Select(b => b.BillID));
            Assert.Equal(2, data.OutBillTotalCount);
        }

        [Fact]
        public void ListsRegisteredReceiptStatesByAsync()
        {
            // Await takes a lambda that starts the async query with the callback cb and returns
            // what cb receives; Single also proves the trusteeship list has exactly one row.
            Assert.Equal(1021, BillStandIn.Await<List<TrusteeshipBillCollectionVO>>(cb => new TrusteeshipBillQueryService()
                .QueryTrusteeshipBillByAsync(new TrusteeshipBillConditionVO { CurrentPag = 1, PagNum = 40 }, cb)).Single().BillID);
            Assert.Equal(1, data.TrusteeshipBillTotalCount);
            // Page 2 at one row per page, sorted by BII, returns the second of the two financing
            // receipts, 1032, and the total is still 2.
            Assert.Equal(1032, BillStandIn.Await<List<FinancingBillCollectionVO>>(cb => new FinancingBillQueryService()
                .QueryFinancingBillByAsync(new FinancingBillConditionVO { CurrentPag = 2, PagNum = 1, SortFiled = "BII" }, cb)).Single().BillID);
            Assert.Equal(2, data.FinancingBillTotalCount1);
            Assert.Equal(1041, BillStandIn.Await<List<SellBillCollectionVO>>(cb => new SellBillQueryService()
                .QuerySellBillByAsync(new SellBillConditionVO { CurrentPag = 1, PagNum = 40 }, cb)).Single().BillID);
            Assert.Equal(1, data.SellBillTotalCount);
            Assert.Equal(1051, BillStandIn.Await<List<DeliveryBillCollectionVO>>(cb => new DeliveryBillQueryService()
                .QueryDeliveryBillByAsync(new DeliveryBillConditionVO { CurrentPag = 1, PagNum = 40 }, cb)).Single().BillID);
            Assert.Equal(1, data.DeliveryBillTotalCount);
            Assert.Equal(1061, BillStandIn.Await<List<IssueBillCollectionVO>>(cb => new IssueBillQueryService()
                .QueryIssueBillByAsync(new IssueBillConditionVO { CurrentPag = 1, PagNum = 40 }, cb)).Single().BillID);
            Assert.Equal(1, data.IssueBillTotalCount);
            Assert.Equal(1071, BillStandIn.Await<List<FrozenBillCollectionVO>>(cb => new FrozenBillQueryService()
                .QueryFrozenBillByAsync(new FrozenBillConditionVO { CurrentPag = 1, PagNum = 40 }, cb)).Single().BillID);
            Assert.Equal(1, data.FrozenBillTotalCount);
            Assert.Equal(1081, BillStandIn.Await<List<GageDeliveryBillCollectionVO>>(cb => new GageDeliveryBillQueryService()
                .QueryGageDeliveryBillByAsync(new GageDeliveryBillConditionVO { CurrentPag = 1, PagNum = 40 }, cb)).Single().BillID);
            Assert.Equal(1, data.GageDeliveryBilltotalCount);
        }

        [Fact]
        public void QueriesServerTime()
        {
            // CurrentDate is compared with this machine's local date in yyyyMMdd form, so both
            // clocks must agree on the day; CurrentTime is checked only for its two-digit hh:mm:ss
            // shape.
            SysTimeQueryResponseVO response = BillStandIn.Await<SysTimeQueryResponseVO>(cb => new SysTimeQueryService().QuerySysTimeByAsync(cb));
            Assert.Equal(0, response.Result.RetCode);
            Assert.Equal(System.DateTime.Now.ToString("yyyyMMdd"), response.Result.CurrentDate);
            Assert.Matches(@"^\d\d:\d\d:\d\d$", response.Result.CurrentTime);
        }
    }
}
