using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using ReactService.Handle;
using ReactService.Service;
using ReactService.VO;
using Xunit;

namespace ReactServiceTests
{
    /// <summary>The loads that fill the handles, and the queries of the logged-on user's rows.</summary>
    public class ReactQueryTests : IClassFixture<ReactStandIn>
    {
        private readonly ReactStandIn standIn;

        public ReactQueryTests(ReactStandIn standIn)
        {
            // Unlike the action tests, the constructor does not log on, because each test picks
            // its own user.
            this.standIn = standIn;
        }

        [Fact]
        public void TraderLoadsCommoditiesQuotesCounterpartiesAndListingsIntoTheHandles()
        {
            standIn.Logon("trader1", "111111");
            // The returned list is ignored; the handle, keyed by commodity ID, is what gets
            // checked, and it is sorted so the check does not rest on the handle's key order.
            ReactStandIn.Await<List<CommodityCollectionVO>>(cb => new CommodityInfoQueryService().QueryCommodityByAsync(new CommodityInfoQueryConditionVO(), cb));
            Assert.Equal(new[] { "AG01", "OIL01" }, CommodityCollectionHandle.GetCommodityCollection().Keys.OrderBy(k => k));

            ReactStandIn.Await<List<CommDataCollectionVO>>(cb => new CommDataQueryService().QueryCommDataByAsync(new CommDataQueryConditionVO(), cb));
            // Quotes are keyed by commodity ID too; 4049 is AG01's buy price as the server starts.
            Assert.Equal(4049, CommDataCollectionHandle.GetCommDataCollection()["AG01"].BuyPrice);

            EspecialMemberQueryConditionVO condition = new EspecialMemberQueryConditionVO();
            // With IsGetDefault 1, only the default counterparty, M001, lands in the counterparty
            // handle.
            condition.IsGetDefault = 1;
            ReactStandIn.Await<List<EspecialMemberCollectionVO>>(cb => new EspecialMemberQueryService().QueryEspecialMemberByAsync(condition, cb));
            Assert.Equal(new[] { "M001" }, EspecialMemberCollectionHandle.GetEspecialMemberCollection().Select(m => m.EspecialMemberID));
            condition.IsGetDefault = 0;
            // With 0, the full set lands in a separate handle, a Hashtable keyed by member ID,
            // which here holds two entries including M002.
            ReactStandIn.Await<List<EspecialMemberCollectionVO>>(cb => new EspecialMemberQueryService().QueryEspecialMemberByAsync(condition, cb));
            Hashtable all = AllEspecialMemberCollectionHandle.GetAllEspecialMemberCollection();
            Assert.True(all.Count == 2 && all.ContainsKey("M002"));

            ReactStandIn.Await<List<SpotPendingOrderCollectionVO>>(cb => new SpotPendingOrderQueryService().QuerySpotPendingOrderByAsync(cb));
            // The listings come back in the server's order, M001 then M002.
            Assert.Equal(new[] { "M001", "M002" }, SpotPendingOrderCollectionHandle.GetEspecialMemberCollection().Select(p => p.ListingMemberID));
        }

        [Fact]
        public void MemberQuotesCarryTheMemberAndCustomerPrices()
        {
            standIn.Logon("member1", "333333");
            CommDataMemberQueryConditionVO condition = new CommDataMemberQueryConditionVO();
            // The query is sent with an empty commodity ID, and AG01 still ends up in the member
            // quote handle.
            condition.CommodityID = "";
            ReactStandIn.Await<List<CommDataMemberCollectionVO>>(cb => new CommDataMemberQueryService().QueryCommDataMemberByAsync(condition, cb));
            CommDataMemberCollectionVO quote = MemberCommDataColletionHandle.GetCommDataMemberCollection()["AG01"];
            // The member's buy/sell pair is 4049/4051 and the customer pair is 4048/4052, one
            // point wider on each side in this data.
            Assert.Equal(new double[] { 4049, 4051, 4048, 4052 }, new[] { quote.BuyPrice, quote.SellPrice, quote.CustomerBuyPrice, quote.CustomerSellPrice });
        }

        [Fact]
        public void TraderQueriesReturnOnlyTheTradersRows()
        {
            standIn.Logon("trader1", "111111");
            // The firm query returns a single result, not a list.
            FirmInfoQueryResultVO firm = ReactStandIn.Await<FirmInfoQueryResultVO>(cb => new FirmInfoQueryService().QueryFirmInfoByAsync(cb));
            Assert.Equal(100000, firm.InitBalanceFunds);
            // Same, not Equal: the handle holds the very object the callback was given.
            Assert.Same(firm, FirmInfoCollectionHandle.GetFirmInfoCollection());

            List<HoldDetailCollectionVO> details = ReactStandIn.Await<List<HoldDetailCollectionVO>>(cb => new HoldDetailQueryService().QueryHoldDetailByAsync(cb));
            // Only trader1's hold details come back, in HoldNO order 1001, 1002, 1003.
            Assert.Equal(new long[] { 1001, 1002, 1003 }, details.Select(h => h.HoldNO));
            List<HoldInfoCollectionVO> holds = ReactStandIn.Await<List<HoldInfoCollectionVO>>(cb => new HoldQueryService().QueryHoldByAsync(cb));
            // The hold summary is flattened to commodity/side/quantity strings and sorted, so the
            // check does not rest on the order the server returns.
            Assert.Equal(new[] { "AG01/1/10", "AG01/2/4", "OIL01/2/5" }, holds.Select(h => h.CommodityID + "/" + h.BuySell + "/" + h.Quantity).OrderBy(s => s));
            List<OrderInfoCollectionVO> orders = ReactStandIn.Await<List<OrderInfoCollectionVO>>(cb => new AllOrderQueryService().QueryAllOrderAsync(cb));
            Assert.Equal(new long[] { 2001, 2002 }, orders.Select(o => o.OrderNO));
            List<TradeInfoCollectionVO> trades = ReactStandIn.Await<List<TradeInfoCollectionVO>>(cb => new TradeQueryService().QueryTradeByAsync(cb));
            Assert.Equal(new long[] { 3001 }, trades.Select(t => t.TradeNO));
            List<DeliveryApplyCollectionVO> applies = ReactStandIn.Await<List<DeliveryApplyCollectionVO>>(cb => new DeliveryApplyQueryService().QueryDeliveryApplyByAsync(cb));
            Assert.Equal(new long[] { 100000 }, applies.Select(a => a.ApplyID));
            DeliveryBillQueryConditionVO bills = new DeliveryBillQueryConditionVO();
            bills.CommodityID = "AG01";
            bills.DeliveryQty = 4;
            // The bill query takes a commodity and a quantity; for AG01 and 4 it returns bills
            // 5001 and 5002.
            List<DeliveryBillCollectionVO> billList = ReactStandIn.Await<List<DeliveryBillCollectionVO>>(cb => new DeliveryBillQueryService().QueryDeliveryBillByAsync(bills, cb));
            Assert.Equal(new long[] { 5001, 5002 }, billList.Select(b => b.BillID));
        }

        [Fact]
        public void MemberQueriesReturnOnlyTheMembersRows()
        {
            standIn.Logon("member1", "333333");
            // As in the load test, the returned lists are ignored and the handles they fill are
            // checked.
            ReactStandIn.Await<List<FirmFundsCollectionVO>>(cb => new FirmFundsQueryService().QueryFirmFundsInfoByAsync(cb));
            Assert.Equal("B", FirmFundsCollectionHandle.GetFirmFundsCollection().Single().MemberType);
            ReactStandIn.Await<List<FirmHoldSumCollectionVO>>(cb => new FirmHoldSumQueryService().QueryFirmHoldSumByAsync(cb));
            // The hold-sum and customer-order handles are keyed by commodity ID; for AG01 they
            // show -5 and 5 respectively.
            Assert.Equal(-5, FirmHoldSumCollectionHandle.GetFirmHoldSumCollection()["AG01"].CustomerJingTouCun);
            ReactStandIn.Await<List<CustomerOrderCollectionVO>>(cb => new CustomerOrderQueryService().QueryCustomerOrderByAsync(new CustomerOrderQueryConditionVO(), cb));
            Assert.Equal(5, CustomerOrderCollectionHandle.GetCustomerOrderCollection()["AG01"].JingTouCun);
            List<HoldDetailCollectionVO> details = ReactStandIn.Await<List<HoldDetailCollectionVO>>(cb => new HoldDetailQueryService().QueryHoldDetailByAsync(cb));
            // A member's hold details are its own: only 1101, none of trader1's.
            Assert.Equal(new long[] { 1101 }, details.Select(h => h.HoldNO));
        }
    }
}
