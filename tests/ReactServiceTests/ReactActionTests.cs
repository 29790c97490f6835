using System.Collections.Generic;
using System.Linq;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService.Handle;
using ReactService.Service;
using ReactService.VO;
using Xunit;

namespace ReactServiceTests
{
    /// <summary>Each action changes what the next query shows; a refused one carries the server's text.</summary>
    public class ReactActionTests : IClassFixture<ReactStandIn>
    {
        private readonly ReactStandIn standIn;

        public ReactActionTests(ReactStandIn standIn)
        {
            this.standIn = standIn;
            standIn.Logon("trader1", "111111");
        }

        private static HoldDetailCollectionVO Holding(long holdNO)
        {
            // Queries the hold details anew on each call; Single throws if the number is missing
            // or repeated, so a holding that an action removed cannot be read through here.
            return ReactStandIn.Await<List<HoldDetailCollectionVO>>(cb => new HoldDetailQueryService().QueryHoldDetailByAsync(cb)).Single(h => h.HoldNO == holdNO);
        }

        /// <summary>
        /// Builds a closing order on AG01 at 4050 tied to one holding, so the quantity is checked
        /// against that holding's closable amount.
        /// </summary>
        private static OrderSResponseVO Close(long holdNO, long quantity)
        {
            OrderSConditionVO condition = new OrderSConditionVO();
            condition.BuySell = 2;
            condition.CommodityID = "AG01";
            condition.OrderPrice = 4050;
            condition.OrderQuantity = quantity;
            condition.OrderType = 2;
            condition.CloseMode = 2;
            condition.HoldingID = holdNO;
            // Unlike the other actions, which go through Await with a callback, the order service
            // answers synchronously.
            return new OrderSService().OrderSBySync(condition);
        }

        [Fact]
        public void CloseOrderReducesTheHoldingAndAddsOrderAndTrade()
        {
            // Reading the quantity first makes the check relative: closing 4 must leave exactly
            // before − 4, whatever the holding started with.
            long before = Holding(1001).CurHoldQuantity;
            Assert.Equal(0, Close(1001, 4).Result.RetCode);
            Assert.Equal(before - 4, Holding(1001).CurHoldQuantity);
            // The close also records a trade on holding 1001 for the 4 units, with the closing
            // profit the server computes, 200 here.
            Assert.Contains(ReactStandIn.Await<List<TradeInfoCollectionVO>>(cb => new TradeQueryService().QueryTradeByAsync(cb)), t => t.HoldNO == 1001 && t.TradeQuantity == 4 && t.ClosePL == 200);

            // 999 is more than the holding has left, so the server answers with its own nonzero
            // code and message instead of 0.
            OrderSResponseVO refused = Close(1001, 999);
            Assert.Equal(-998304000004, refused.Result.RetCode);
            Assert.Equal("平仓数量超过可平持仓", refused.Result.RetMessage);
        }

        [Fact]
        public void WithdrawnOrderShowsAsWithdrawnAndCannotBeWithdrawnTwice()
        {
            WithDrawOrderConditionVO condition = new WithDrawOrderConditionVO();
            condition.OrderNO = 2002;
            // RetCode 0 means the server took the withdrawal; the re-query below then reads the
            // order's new state.
            Assert.Equal(0, ReactStandIn.Await<WithDrawOrderResponseVO>(cb => new WithDrawOrderService().WithDrawOrderByAsync(condition, cb)).Result.RetCode);
            List<OrderInfoCollectionVO> orders = ReactStandIn.Await<List<OrderInfoCollectionVO>>(cb => new AllOrderQueryService().QueryAllOrderAsync(cb));
            // 5 is the state the server gives the withdrawn order.
            Assert.Equal(5, orders.Single(o => o.OrderNO == 2002).OrderState);

            // The same order number sent again is refused because the order can no longer be
            // withdrawn; only the message is checked.
            WithDrawOrderResponseVO again = ReactStandIn.Await<WithDrawOrderResponseVO>(cb => new WithDrawOrderService().WithDrawOrderByAsync(condition, cb));
            Assert.Equal("委托单不存在或已不能撤销", again.Result.RetMessage);
        }

        [Fact]
        public void StopLossAndProfitAreSetOnTheHoldingAndCheckedAgainstThePrice()
        {
            SetLossProfitConditionVO condition = new SetLossProfitConditionVO();
            condition.CommodityID = "AG01";
            condition.BuySellType = 1;
            condition.HoldingID = 1001;
            condition.StopLossPrice = 4000;
            condition.StopProfitPrice = 4100;
            Assert.Equal(0, ReactStandIn.Await<SetLossProfitResponseVO>(cb => new SetLossProfitService().SetLossProfitByAsync(condition, cb)).Result.RetCode);
            // The prices are read back from the hold details, so they are stored on the holding
            // itself.
            HoldDetailCollectionVO holding = Holding(1001);
            Assert.Equal(new double[] { 4000, 4100 }, new[] { holding.StopLossPrice, holding.StopProfitPrice });

            // A buy holding's stop-loss above the current price (4050) would trigger at once.
            condition.StopLossPrice = 4060;
            SetLossProfitResponseVO refused = ReactStandIn.Await<SetLossProfitResponseVO>(cb => new SetLossProfitService().SetLossProfitByAsync(condition, cb));
            Assert.Equal("止损价格不正确", refused.Result.RetMessage);
        }

        [Fact]
        public void DeliveryApplicationTakesTheHoldingAndItsBill()
        {
            DeliveryApplyConditionVO condition = new DeliveryApplyConditionVO();
            condition.HoldID = 1003;
            condition.BillID = "5003";
            condition.DeliveryQty = 4;
            // Bill 5003 is refused before anything changes, so holding 1003 is still there for the
            // accepted try.
            DeliveryApplyResponseVO refused = ReactStandIn.Await<DeliveryApplyResponseVO>(cb => new DeliveryApplyService().DeliveryApplyByAsync(condition, cb));
            Assert.Equal("仓单不存在或不可用", refused.Result.RetMessage);

            condition.BillID = "5001";
            // Bill 5001 is accepted for the 4 units of holding 1003; the reply carries the new
            // ApplyID that finds the application below.
            DeliveryApplyResponseVO applied = ReactStandIn.Await<DeliveryApplyResponseVO>(cb => new DeliveryApplyService().DeliveryApplyByAsync(condition, cb));
            Assert.Equal(0, applied.Result.RetCode);
            DeliveryApplyCollectionVO apply = ReactStandIn.Await<List<DeliveryApplyCollectionVO>>(cb => new DeliveryApplyQueryService().QueryDeliveryApplyByAsync(cb))
                .Single(a => a.ApplyID == applied.Result.ApplyID);
            // BillID goes in as a string but comes back as a number in the application's bill
            // list.
            Assert.Equal(new long[] { 5001 }, apply.BISList.BIInfoList.Select(b => b.BillID));
            // The applied holding leaves the hold details entirely.
            Assert.DoesNotContain(ReactStandIn.Await<List<HoldDetailCollectionVO>>(cb => new HoldDetailQueryService().QueryHoldDetailByAsync(cb)), h => h.HoldNO == 1003);
        }

        [Fact]
        public void SpotDeliveryApplicationReducesTheListing()
        {
            SpotDeliveryApplyConditionVO condition = new SpotDeliveryApplyConditionVO();
            condition.CommodityID = "AG01";
            condition.BuySell = 2;
            condition.DelistQty = 50;
            condition.DelistPrice = 4045;
            condition.BillID = "5002";
            condition.DelistMember = "M001";
            // 50 is more than the M001 listing has left, so the server refuses it.
            SpotDeliveryApplyResponseVO refused = ReactStandIn.Await<SpotDeliveryApplyResponseVO>(cb => new SpotDeliveryApplyService().SpotDeliveryApplyByAsync(condition, cb));
            Assert.Equal("摘牌数量超过剩余挂牌量", refused.Result.RetMessage);

            condition.DelistQty = 5;
            Assert.Equal(0, ReactStandIn.Await<SpotDeliveryApplyResponseVO>(cb => new SpotDeliveryApplyService().SpotDeliveryApplyByAsync(condition, cb)).Result.RetCode);
            // The reply is discarded: the query runs only to refill the listing handle read on the
            // next line.
            ReactStandIn.Await<List<SpotPendingOrderCollectionVO>>(cb => new SpotPendingOrderQueryService().QuerySpotPendingOrderByAsync(cb));
            // 15 left after taking 5 means 20 were listed, which is why 50 was refused above.
            Assert.Equal(15, SpotPendingOrderCollectionHandle.GetEspecialMemberCollection().Single(p => p.ListingMemberID == "M001").CurRemindDelistQuantity);
        }
    }
}
