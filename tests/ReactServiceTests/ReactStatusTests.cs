/*
 * Checks the status queries, plus the static figures and checks of BizController and
 * IdentityStatus that the window relies on. The fund test feeds the firm query's reply and fixed
 * holding figures into the BizController calculations, so each expected value can be traced by
 * hand. The other tests log on and fill the handles those methods read.
 */
using System;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using ReactService;
using ReactService.Handle;
using ReactService.Service;
using ReactService.VO;
using Xunit;

namespace ReactServiceTests
{
    /// <summary>Server time and system status, the fund figures and the trading checks of the window.</summary>
    public class ReactStatusTests : IClassFixture<ReactStandIn>
    {
        private readonly ReactStandIn standIn;

        public ReactStatusTests(ReactStandIn standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void ServerTimeAndSystemStatus()
        {
            standIn.Logon("trader1", "111111");
            SysTimeQueryService timeService = new SysTimeQueryService();
            // The second request sends the encrypted number of the first reply.
            for (int i = 0; i < 2; i++)
            {
                // Both passes share one service instance, which is what lets the second request
                // carry the first reply's number.
                SysTimeQueryResponseVO time = ReactStandIn.Await<SysTimeQueryResponseVO>(cb => timeService.QuerySysTimeByAsync(cb));
                Assert.Equal(0, time.RetCode);
                // The server's date and time, parsed together, must be within a minute of the
                // local clock.
                Assert.True(Math.Abs((DateTime.Parse(time.Result.CurrentDate + " " + time.Result.CurrentTime) - DateTime.Now).TotalMinutes) < 1);
                Assert.Equal("20261214", time.Result.TradeDay);
            }
            SysStatusQueryResultVO status = ReactStandIn.Await<SysStatusQueryResultVO>(cb => new SysStatusQueryService().QuerySysStatusByAsync(cb));
            Assert.Equal(5, status.SysStatus);
        }

        [Fact]
        public void FundFiguresOfTheTradersAccount()
        {
            standIn.Logon("trader1", "111111");
            FirmInfoQueryResultVO firm = ReactStandIn.Await<FirmInfoQueryResultVO>(cb => new FirmInfoQueryService().QueryFirmInfoByAsync(cb));
            // IF 100000, holding margin 6250, floating P/L 500; RM 6250, ORF 800, OTF 200.
            double initFund = BizController.CalculateInitFund(firm.InitBalanceFunds, 6250, 0, 0, 500);
            // 7250 = 6250 margin + 800 order-frozen + 200 other-frozen, as read from the firm
            // reply.
            double holdingFund = BizController.CalculateHoldingFund(firm.CurDayMargin, firm.OrderFrozenFund, firm.OtherFrozenFund);
            Assert.Equal(106750, initFund);
            Assert.Equal(7250, holdingFund);
            // 99700 = 106750 − 6250 − 800.
            Assert.Equal(99700, BizController.CalculateRealFund(initFund, 6250, firm.OrderFrozenFund, 0));
            // Risk is the fund over the holding fund, about 14.72; with a zero holding fund the
            // next line expects 0 rather than a division by zero.
            Assert.Equal(106750 / 7250.0, BizController.CalculateFundRisk(initFund, 0, holdingFund), 10);
            Assert.Equal(0, BizController.CalculateFundRisk(initFund, 0, 0));
        }

        [Fact]
        public void PriceDecimalsAndCommodityFilterComeFromTheCommodities()
        {
            standIn.Logon("trader1", "111111");
            ReactStandIn.Await<object>(cb => new CommodityInfoQueryService().QueryCommodityByAsync(new CommodityInfoQueryConditionVO(), cb));
            // AG01 prices take no decimals and OIL01 prices take two, both worked out from the
            // commodity records the query loaded.
            Assert.Equal(0, BizController.GetMinSpreadPriceCount(CommodityCollectionHandle.GetCommodityCollection()["AG01"]));
            Assert.Equal(2, BizController.GetMinSpreadPriceCount(CommodityCollectionHandle.GetCommodityCollection()["OIL01"]));
            // The filter passes a commodity in the loaded list and rejects CU01, which is not in
            // it.
            Assert.True(BizController.HandleMyCommodity("AG01"));
            Assert.False(BizController.HandleMyCommodity("CU01"));
        }

        [Fact]
        public void OnlyANormalAccountMayTrade()
        {
            string message;
            standIn.Logon("trader2", "222222");
            ReactStandIn.Await<object>(cb => new FirmInfoQueryService().QueryFirmInfoByAsync(cb));
            // trader2's account status keeps the trading menus off, and the out message must say
            // something.
            Assert.False(new IdentityStatus().IdentityStatusToEnableMenu(out message));
            Assert.NotEmpty(message);

            standIn.Logon("trader1", "111111");
            ReactStandIn.Await<object>(cb => new FirmInfoQueryService().QueryFirmInfoByAsync(cb));
            // After trader1's firm reply replaces trader2's, the same check enables the menus.
            Assert.True(new IdentityStatus().IdentityStatusToEnableMenu(out message));
        }
    }
}
