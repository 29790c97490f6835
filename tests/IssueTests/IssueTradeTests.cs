/*
 * Runs the trade-channel services of IssueService against a fresh IssueStandIn, logged on as
 * trader1. It covers commodity and quote queries, single, batch and conditional orders,
 * withdrawals, firm data, system status and time, and the trade and order buffer files. Two tests
 * create IssueModule/Config under the current directory and set TradeDay, which goes into the
 * buffer file names. They delete the whole IssueModule folder in a finally block, so it is removed
 * even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Crypt.Util;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueService;
using IssueService.Service;
using IssueService.Service.IssueTradeService;
using IssueService.VO;
using Xunit;

namespace IssueTests
{
    /// <summary>The trade-channel (IssueTrader) jobs of IssueService against the stand-in, logged on as trader1.</summary>
    public class IssueTradeTests
    {
        [Fact]
        public void CommodityAndQuoteQueries()
        {
            using (new IssueStandIn())
            {
                // The condition narrows the result to one commodity. Single() also checks that no
                // other row comes back.
                var commodities = new CommodityInfoQueryService().QueryCommodityInfoBySync(new CommodityInfoQueryConditionVO { CommodityID = "I002" });
                Assert.Equal("红木", commodities.Single().CommodityName);
                var quotes = new CommDataQueryService().QueryCommodityDataBySync(new CommDataQueryConditionVO { CommodityID = "I001" });
                Assert.Equal(101.5, quotes.Single().NewPrice);
            }
        }

        [Fact]
        public void OrderPreOrderAndWithdraw()
        {
            using (new IssueStandIn())
            {
                // A buy of 10 I003 at 80 is accepted, and its order number is kept for the
                // withdrawal below.
                var order = new OrderService().OrderBySync(new OrderConditionVO { BuySell = 1, CommodityID = "I003", Price = 80, Quantity = 10 });
                Assert.Equal(0, order.Result.RetCode);
                // The batch returns one result per order, in the order sent. The sale of 40 at 110
                // is accepted.
                var batch = new OrderPreService().OrderBySync(new List<OrderConditionVO>
                {
                    new OrderConditionVO { BuySell = 2, CommodityID = "I001", Price = 110, Quantity = 40 },
                    new OrderConditionVO { BuySell = 2, CommodityID = "I001", Price = 111, Quantity = 20 },
                });
                Assert.Equal(0, batch[0].Result.RetCode);
                // Only 10 of the 50 held are left to sell: refused with the ErrorCode.xml text.
                Assert.Equal("数量必须大于0且不超过可用数量", batch[1].Result.RetMessage);
                // The quantity still sellable at 111 is what remains after the accepted 40: 50 −
                // 40 = 10.
                Assert.Equal(10, new OrderBuySellQtyQueryService().OrderBuySellQtyQuerySync(new OrderBuySellQtyQueryConditionVO { BuySell = 2, CommodityID = "I001", Price = 111 }).Result.Quantity);

                // Withdrawing sets the buy order to status 5, while the accepted sell at 110 stays
                // at status 1. Three orders are listed in all.
                Assert.Equal(0, new OrderWithDrawService().OrderWithDrawBySync(new OrderWithDrawConditionVO { OrderNo = order.Result.OrderNO }).Result.RetCode);
                List<OrderResultCollectionVO> orders = new OrderQueryService().QueryOrderSync();
                Assert.Equal(3, orders.Count);
                Assert.Equal(5, orders.Single(o => o.OrderNo.ToString() == order.Result.OrderNO).Status);
                Assert.Equal(1, orders.Single(o => o.OrderPrice == 110).Status);
            }
        }

        [Fact]
        public void TradeHoldQueriesAndTradeBuffer()
        {
            // The folder must exist before the services write their buffer file under it.
            string config = Path.Combine(Environment.CurrentDirectory, "IssueModule/Config");
            Directory.CreateDirectory(config);
            try
            {
                using (IssueStandIn standIn = new IssueStandIn())
                {
                    // TradeDay and the user name form the buffer file name, as the order buffer
                    // file in the next test shows.
                    IssueMemoryData.GetInstance().TradeDay = "20261214";
                    UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
                    // With IsWriteTradeFile on, the queried trades are also written to the buffer
                    // file. LastTradeID then holds the highest trade number received, 600003.
                    userData.IsWriteTradeFile = true;
                    List<TradeDetailResultCollectionVO> trades = new TradeDetailQueryService().QueryTradeSync(new TradeDetailQueryConditionVO { RecordCount = 100 });
                    Assert.Equal(new long[] { 600001, 600002, 600003 }, trades.Select(t => t.TradeNo));
                    Assert.Equal(600003, userData.LastTradeID);

                    // A new session reads the 17 buffered fields back from the file and asks only for later trades.
                    IssueMemoryData.GetInstance().HtUserDataInfo["trader1"] = new UserDataVO();
                    // Replacing the UserDataVO drops the in-memory state, so the three trades and
                    // the flag must come from the file.
                    trades = new TradeDetailQueryService().QueryTradeSync(new TradeDetailQueryConditionVO { RecordCount = 100 });
                    Assert.Equal(3, trades.Count);
                    Assert.True(IssueMemoryData.GetInstance().GetUserDataInfo().IsWriteTradeFile);
                    // Comparing string forms checks that decimal values come back from the file
                    // exactly as 0.6 and 2450.
                    Assert.Equal("0.6", trades[0].TrusteeFee.ToString());
                    Assert.Equal("2450", trades[2].TradePayment.ToString());
                    Assert.Equal(1, trades[2].TradeType);

                    // The I001 trade summary totals 50, and its hold summary shows 50 held at an
                    // average price of 99.6.
                    Assert.Equal(50, new TradeSumQueryService().QueryTradeSumSync().Single(s => s.CommodityID == "I001").TradeQty);
                    Assert.Equal(3, new HoldDetailQueryService().QueryHoldDetailBySync(new HoldDetailQueryConditionVO()).Count);
                    HoldSumResultCollectionVO sum = new HoldSumQueryService().QueryHoldDetailBySync(new HoldSumQueryConditionVO { CommodityID = "I001" }).Single();
                    Assert.Equal(50, sum.HoldQty);
                    Assert.Equal(99.6, sum.AvgPrice);

                    // A holding closed on the server leaves the summary that was queried before.
                    Assert.Equal(new[] { "I001", "I002" }, new HoldSumQueryService().QueryHoldDetailBySync(new HoldSumQueryConditionVO()).Select(h => h.CommodityID).OrderBy(c => c));
                    // The server's table is changed under its Sync lock, so the removal cannot
                    // interleave with a request the server is handling.
                    lock (standIn.Server.State.Sync)
                    {
                        standIn.Server.State.Table("IssueHold").RemoveAll(h => h["COI"] == "I002");
                    }
                    Assert.Equal(new[] { "I001" }, new HoldSumQueryService().QueryHoldDetailBySync(new HoldSumQueryConditionVO()).Select(h => h.CommodityID));
                }
            }
            finally
            {
                Directory.Delete(Path.Combine(Environment.CurrentDirectory, "IssueModule"), true);
            }
        }

        [Fact]
        public void OrderBufferOfAnEarlierSessionIsRead()
        {
            string config = Path.Combine(Environment.CurrentDirectory, "IssueModule/Config");
            Directory.CreateDirectory(config);
            try
            {
                using (new IssueStandIn())
                {
                    IssueMemoryData.GetInstance().TradeDay = "20261214";
                    // The file an earlier session's OrderQueryService.Listen wrote: update time, then 9 strings per order.
                    using (BinaryWriter writer = new BinaryWriter(File.Create(Path.Combine(config, "20261214_trader1_orderBuffer.buf"))))
                    {
                        // Each value is encrypted on its own with SimpleCrypt and written in
                        // BinaryWriter's length-prefixed string form. The first value is update
                        // time 5, the second the order number 400001, and 20 is the quantity.
                        foreach (string value in new[] { "5", "400001", "2026-12-11 10:00:00", "3", "1", "I001", "102", "20", "0", "" })
                        {
                            writer.Write(SimpleCrypt.EncryptionStr(value));
                        }
                    }
                    // The server has nothing newer than update time 5, so the order comes from the file alone.
                    OrderResultCollectionVO order = new OrderQueryService().QueryOrderSync().Single();
                    Assert.Equal(400001, order.OrderNo);
                    Assert.Equal(20, order.OrderQuantity);
                    // The user's OrderUpdateTime is taken from the first field of the file.
                    Assert.Equal("5", IssueMemoryData.GetInstance().GetUserDataInfo().OrderUpdateTime);
                }
            }
            finally
            {
                Directory.Delete(Path.Combine(Environment.CurrentDirectory, "IssueModule"), true);
            }
        }

        [Fact]
        public void FirmAndFirmSumInfo()
        {
            using (new IssueStandIn())
            {
                Assert.Equal("交易商一", new FirmInfoQueryService().QueryFirmInfoBySync().FirmName);
                // Usable funds start at 80000 here, the figure the purchase test sees drop to
                // 75000 after buying.
                Assert.Equal(80000, new FirmSumInfoQueryService().QueryFirmSumInfoBySync().UsableFunds);
            }
        }

        [Fact]
        public void SystemStatusAndTime()
        {
            using (new IssueStandIn())
            {
                // The system status query returns status 5.
                Assert.Equal(5, new SystemStatusQueryService().SystemStatusQuerySync().Result.SystemStatus);
                // One service instance is reused because the second query depends on the number
                // kept from the first reply.
                SysTimeQueryService sysTime = new SysTimeQueryService();
                Assert.Equal(0, sysTime.QuerySysTimeBySync().Result.RetCode);
                // The second query sends the first reply's number encrypted; the stand-in checks it.
                var second = sysTime.QuerySysTimeBySync();
                Assert.Equal(0, second.Result.RetCode);
                Assert.False(string.IsNullOrEmpty(second.Result.SysTime));
            }
        }

        [Fact]
        public void ConditionalOrders()
        {
            using (new IssueStandIn())
            {
                var placed = new ConditionOrderService().ConditionOrderBySync(new ConditionOrderConditionVO
                {
                    CustomerID = "trader1", BuySell = 2, OrderConmmodityID = "I002", OrderPrice = 260, OrderQuantity = 3, ConditionType = 1, ConditionOperator = 1, ConditionPrice = 255
                });
                Assert.Equal(0, placed.Result.RetCode);
                List<ConditionOrderInfo> all = new ConditionOrderQueryService().QueryConditionOrderBySync(new ConditionOrderQueryConditionVO { CurPageNumber = 1, RecordCount = 10 });
                // The query finds two conditional orders: the one just placed and one already held
                // by the server.
                Assert.Equal(2, all.Count);

                // Revoking takes a list of order numbers and returns one result per number, in the
                // same order. 12345 matches no order and gets the refusal text.
                var revoked = new ConditionRevokeService().ConditionRevokeBySync(new ConditionRevokeConditionVO { ConditionOrderNo = new List<long> { all[0].OrderNO, 12345 } });
                Assert.Equal(0, revoked[0].Result.RetCode);
                Assert.Equal("条件单不存在或不可撤销", revoked[1].Result.RetMessage);
                // Paging to a single row returns the first order, expected at status "3" after the
                // revoke.
                ConditionOrderInfo first = new ConditionOrderQueryService().QueryConditionOrderBySync(new ConditionOrderQueryConditionVO { CurPageNumber = 1, RecordCount = 1 }).Single();
                Assert.Equal("3", first.OrderStatus);

                // A refused order placed asynchronously is answered too, with the empty reply of the synchronous call.
                var refused = IssueStandIn.Await<IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.ConditionOrderResponseVO>(cb => new ConditionOrderService().ConditionOrderByAsync(new ConditionOrderConditionVO
                {
                    CustomerID = "trader1", BuySell = 2, OrderConmmodityID = "NOPE", OrderPrice = 260, OrderQuantity = 3, ConditionType = 1, ConditionOperator = 1, ConditionPrice = 255
                }, cb));
                Assert.Null(refused.Result);
            }
        }
    }
}
