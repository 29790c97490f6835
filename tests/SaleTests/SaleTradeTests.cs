/*
 * Runs xunit tests of the SaleService query and order services against a SaleStandIn that each
 * test opens in a using block, so its server is disposed when the test ends. The services share
 * per-user state through the SaleMemoryData singleton: the UserDataVO under "trader1" in
 * HtUserDataInfo holds incremental markers such as OrderUpdateTime and LastTradeID, and
 * SellCommodityCount is stored beside it. Tests simulate a new session by replacing that entry.
 * The buffer files the services read and write are deleted before and after the tests that use
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Crypt.Util;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using SaleService;
using SaleService.Service;
using SaleService.Service.SaleOperateService;
using SaleService.Service.SaleTradeService;
using SaleService.VO;
using SaleService.VO.SaleOperateVO;
using SaleService.VO.SaleTradeVO;
using Xunit;

namespace SaleTests
{
    /// <summary>The trade-channel (SaleTrader) jobs of SaleService against the stand-in, logged on as trader1.</summary>
    public class SaleTradeTests
    {
        /// <summary>
        /// Checks three plain lookups, and that the seller-commodity query is incremental through
        /// the count held in SaleMemoryData.
        /// </summary>
        [Fact]
        public void CommodityAndQuoteQueries()
        {
            using (new SaleStandIn())
            {
                // Single requires exactly one matching row, so a duplicate in the reply would fail
                // here as surely as a wrong value.
                Assert.Equal("白糖", new CommodityInfoQueryService().QueryCommodityInfoBySync(new CommodityInfoQueryConditionVO { CommodityID = "C001" }).Single().CommodityName);
                Assert.Equal(15210, new CommDataQueryService().QueryCommodityDataBySync(new CommDataQueryConditionVO { CommodityID = "C002" }).Single().LastPrice);

                // The seller's list is incremental: the count the reply gives is sent with the next query.
                SaleMemoryData.GetInstance().SellCommodityCount = "0";
                // Starting from "0", the first call returns all three rows and stores "3". The
                // second call sends "3" and gets an empty collection, not null.
                Assert.Equal(3, new SellCommodityInfoQueryService().QuerySellCommodityInfoBySync().ResultList.ResultCollection.Count);
                Assert.Equal("3", SaleMemoryData.GetInstance().SellCommodityCount);
                Assert.Empty(new SellCommodityInfoQueryService().QuerySellCommodityInfoBySync().ResultList.ResultCollection);
            }
        }

        /// <summary>
        /// Places a plain order and a batch of two pre-orders, then withdraws the plain order twice
        /// to check the status rules.
        /// </summary>
        [Fact]
        public void OrderPreOrderAndWithdraw()
        {
            using (new SaleStandIn())
            {
                var order = new OrderService().OrderBySync(new OrderConditionVO { BuySell = 1, CommodityID = "C001", Price = 5600, Quantity = 10, OrderType = 2 });
                Assert.Equal(0, order.Result.RetCode);
                // The batch answers with one reply per condition, in the same order. The
                // zero-quantity entry is refused with its own message while the first entry still
                // succeeds, so one bad entry does not stop the batch.
                var batch = new OrderPreService().OrderBySync(new List<OrderConditionVO>
                {
                    new OrderConditionVO { BuySell = 2, CommodityID = "C002", Price = 15300, Quantity = 5 },
                    new OrderConditionVO { BuySell = 2, CommodityID = "C002", Price = 15300, Quantity = 0 },
                });
                Assert.Equal(0, batch[0].Result.RetCode);
                Assert.Equal("数量必须大于零", batch[1].Result.RetMessage);
                Assert.Equal(142, new OrderBuySellQtyQueryService().OrderBuySellQtyQuerySync(new OrderBuySellQtyQueryConditionVO { BuySell = 1, CommodityID = "C001", Price = 5600 }).Result.Quantity);

                var withdraw = new OrderWithDrawConditionVO { OrderNo = order.Result.OrderNO };
                Assert.Equal(0, new OrderWithDrawService().OrderWithDrawBySync(withdraw).Result.RetCode);
                // Withdrawing the same order number again is refused, and the refusal is checked
                // by its message.
                Assert.Equal("当前状态不允许该操作", new OrderWithDrawService().OrderWithDrawBySync(withdraw).Result.RetMessage);
                List<OrderResultCollectionVO> orders = new OrderQueryService().QueryOrderSync();
                Assert.Equal(4, orders.Count);
                // The withdrawn order now reads status 5, while the pre-order at 15300 reads 1.
                Assert.Equal(5, orders.Single(o => o.OrderNo.ToString() == order.Result.OrderNO).Status);
                Assert.Equal(1, orders.Single(o => o.OrderPrice == 15300).Status);
            }
        }

        [Fact]
        public void OrderTradeHoldQueriesWithIncrementalBuffers()
        {
            // The name joins the trade day and the user. Deleting the file first keeps an earlier
            // run's trades out of this test.
            string buffer = "20261213_trader1_tradeBuffer.buf";
            File.Delete(buffer);
            try
            {
                using (SaleStandIn standIn = new SaleStandIn())
                {
                    // userData is the object the services update, so its fields show what each
                    // query stored.
                    UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
                    Assert.Equal(2, new OrderQueryService().QueryOrderSync().Count);
                    // After the first query, OrderUpdateTime holds "2", the value later order
                    // queries send.
                    Assert.Equal("2", userData.OrderUpdateTime);

                    // Buying against pending sell order 1 trades at once; the next order query brings only that order.
                    var order = new OrderService().OrderBySync(new OrderConditionVO { BuySell = 1, CommodityID = "C001", Price = 5610, Quantity = 5, PendingNO = "1" });
                    Assert.Equal(0, order.Result.RetCode);
                    List<OrderResultCollectionVO> orders = new OrderQueryService().QueryOrderSync();
                    // The server sends back only the new order, yet three orders are returned, so
                    // the two earlier ones are kept in memory and merged with it.
                    Assert.Equal(3, orders.Count);
                    // An order that trades at once against a pending order reads status 3.
                    Assert.Equal(3, orders.Single(o => o.OrderNo.ToString() == order.Result.OrderNO).Status);

                    // IsWriteTradeFile is turned on before the trade query, so that query writes
                    // the buffer file the simulated next session reads.
                    userData.IsWriteTradeFile = true;
                    List<TradeDetailResultCollectionVO> trades = new TradeDetailQueryService().QueryTradeSync(new TradeDetailQueryConditionVO { RecordCount = 100 });
                    Assert.Equal(2, trades.Count);
                    // LastTradeID is the highest trade number received, the point after which
                    // later queries ask for trades.
                    Assert.Equal(trades.Max(t => t.TradeNo), userData.LastTradeID);

                    // A new session reads the 13 buffered fields back from the file and asks only for later trades:
                    // the older trade, gone from the server, comes from the file alone.
                    standIn.Server.State.Table("SaleTrade").RemoveAll(t => t["TN"] == "500");
                    // A fresh UserDataVO clears what memory held, as a new session would, so the
                    // next query must rebuild from the file and the server.
                    SaleMemoryData.GetInstance().HtUserDataInfo["trader1"] = new UserDataVO { UserID = "trader1" };
                    trades = new TradeDetailQueryService().QueryTradeSync(new TradeDetailQueryConditionVO { RecordCount = 100 });
                    Assert.Equal(2, trades.Count);
                    // Trade 500 is gone from the server, so each field checked below, down to the
                    // fee, was read back from the buffer file.
                    TradeDetailResultCollectionVO sold = trades.Single(t => t.TradeNo == 500);
                    Assert.Equal("C002", sold.CommodityID);
                    Assert.Equal(15210, sold.TradePrice);
                    Assert.Equal(76.05, sold.TradeFee);
                    Assert.Equal(1, sold.TradeType);

                    Assert.Equal(5, new TradeSumQueryService().QueryTradeSumSync().Single(s => s.CommodityID == "C001").TradeQty);
                    Assert.Equal(105, new HoldSumQueryService().QueryHoldDetailBySync(new HoldSumQueryConditionVO { CommodityID = "C001" }).Single().HoldQty);
                    // An empty condition sets no filter, and three hold rows come back.
                    Assert.Equal(3, new HoldDetailQueryService().QueryHoldDetailBySync(new HoldDetailQueryConditionVO()).Count);
                }
            }
            finally
            {
                // The finally block runs even when an assertion throws, so the file never outlives
                // the test.
                File.Delete(buffer);
            }
        }

        /// <summary>
        /// Checks that a day of more than 500 trades is neither lost nor duplicated across three
        /// successive sessions.
        /// </summary>
        [Fact]
        public void LaterSessionsOfADayWithMoreThan500TradesReturnEachTradeOnce()
        {
            string buffer = "20261213_trader1_tradeBuffer.buf";
            File.Delete(buffer);
            try
            {
                using (SaleStandIn standIn = new SaleStandIn())
                {
                    // 506 more trades for trader1 beside the seeded trade 500: the first session writes the buffer file.
                    List<TradeServer.Row> table = standIn.Server.State.Table("SaleTrade");
                    TradeServer.Row seeded = table.Single(t => t["TN"] == "500");
                    // Copies of trade 500 numbered 1001 to 1506 add 506 trades, for 507 in all.
                    for (int n = 1001; n <= 1506; n++)
                    {
                        TradeServer.Row trade = seeded.Copy();
                        trade["TN"] = n.ToString();
                        table.Add(trade);
                    }
                    // Each pass replaces the user's entry, so every session after the first starts
                    // from whatever the earlier ones left in the buffer file.
                    for (int session = 1; session <= 3; session++)
                    {
                        SaleMemoryData.GetInstance().HtUserDataInfo["trader1"] = new UserDataVO { UserID = "trader1" };
                        List<TradeDetailResultCollectionVO> trades = new TradeDetailQueryService().QueryTradeSync(new TradeDetailQueryConditionVO { RecordCount = 100 });
                        Assert.NotNull(trades);
                        // The sorted numbers must equal 500 followed by 1001 to 1506 exactly, so a
                        // trade returned twice or missed changes the sequence and fails.
                        Assert.Equal(new long[] { 500 }.Concat(Enumerable.Range(1001, 506).Select(n => (long)n)), trades.Select(t => t.TradeNo).OrderBy(n => n));
                    }
                }
            }
            finally
            {
                File.Delete(buffer);
            }
        }

        [Fact]
        public void OrderBufferFileIsReadOnFirstQuery()
        {
            // The order buffer sits under the program folder's SaleModule/Config, unlike the trade
            // buffer in the working directory. The folder is created first because a fresh output
            // has none.
            string file = Path.Combine(Environment.CurrentDirectory, "SaleModule/Config/20261213_trader1_orderBuffer.buf");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            try
            {
                using (new SaleStandIn())
                {
                    // The layout WriteOrderBufferInfo writes under this name: the update time, then 9 fields per order.
                    using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
                    {
                        // Ten values: the update time, then nine fields of one order, each
                        // encrypted with SimpleCrypt.EncryptionStr before it is written.
                        foreach (string value in new[] { "2", "99", "2026-12-13 09:00:00", "5", "1", "C001", "5500", "3", "3", "2026-12-13 09:05:00" })
                        {
                            writer.Write(SimpleCrypt.EncryptionStr(value));
                        }
                    }
                    // The buffered order is kept, and only orders changed after its time are asked for (none).
                    OrderResultCollectionVO buffered = new OrderQueryService().QueryOrderSync().Single();
                    // The order number is the first of the nine fields and the withdraw time the
                    // last, so both ends of the layout are checked.
                    Assert.Equal(99, buffered.OrderNo);
                    Assert.Equal(3, buffered.BalanceQty);
                    Assert.Equal("2026-12-13 09:05:00", buffered.WithdrawTime);
                }
            }
            finally
            {
                // Only the file is deleted; the created folder stays.
                File.Delete(file);
            }
        }

        /// <summary>
        /// Reads the firm's name and usable fund, each with a single call that takes no condition.
        /// </summary>
        [Fact]
        public void FirmInfo()
        {
            using (new SaleStandIn())
            {
                Assert.Equal("交易商一", new FirmInfoQueryService().QueryFirmInfoBySync().FirmName);
                Assert.Equal(800000, new FirmSumInfoQueryService().QueryFirmSumInfoBySync().UsableFund);
            }
        }

        [Fact]
        public void SystemStatusAndTime()
        {
            using (new SaleStandIn())
            {
                // This trade day is the one that begins the buffer file names used in the other
                // tests.
                Assert.Equal("20261213", new SystemStatusQueryService().SystemStatusQuerySync().Result.TradeDay);
                // The second query carries the encrypted number of the first; the stand-in refuses a wrong one.
                SysTimeQueryService service = new SysTimeQueryService();
                Assert.Equal(0, service.QuerySysTimeBySync().Result.RetCode);
                Assert.Equal(0, service.QuerySysTimeBySync().Result.RetCode);
            }
        }

        /// <summary>
        /// Places a conditional order, lists the orders, revokes one real and one unknown number,
        /// and checks an async refusal.
        /// </summary>
        [Fact]
        public void ConditionalOrders()
        {
            using (new SaleStandIn())
            {
                Assert.NotNull(new ConditionOrderService().ConditionOrderBySync(new ConditionOrderConditionVO
                {
                    CustomerID = "trader1", BuySell = 2, OrderConmmodityID = "C002", OrderPrice = 15400, OrderQuantity = 3, ConditionType = 1, ConditionPrice = 15350
                }).Result);
                var query = new ConditionOrderQueryConditionVO { RecordCount = 10 };
                List<ConditionOrderInfo> orders = new ConditionOrderQueryService().QueryConditionOrderBySync(query);
                // The count includes the order just placed, so one conditional order existed
                // before.
                Assert.Equal(2, orders.Count);
                // Revoke takes a list and answers each number in order. 999 matches no order, so
                // its reply carries the not-found message while the first succeeds.
                var revoke = new ConditionRevokeConditionVO { CustomerID = "trader1", ConditionOrderNo = new List<long> { orders[1].ConditionOrderNo, 999 } };
                List<ConditionRevokeResponseVO> revoked = new ConditionRevokeService().ConditionRevokeBySync(revoke);
                Assert.Equal(0, revoked[0].Result.RetCode);
                Assert.Equal("记录不存在", revoked[1].Result.RetMessage);
                // The order placed above, the only one with quantity 3, now reads status "3",
                // which shows orders[1] was that order.
                Assert.Equal("3", new ConditionOrderQueryService().QueryConditionOrderBySync(query).Single(o => o.OrderQuantity == 3).OrderStatus);

                // A refused order placed asynchronously is answered too, with the empty reply of the synchronous call.
                ConditionOrderResponseVO refused = SaleStandIn.Await<ConditionOrderResponseVO>(cb => new ConditionOrderService().ConditionOrderByAsync(new ConditionOrderConditionVO
                {
                    CustomerID = "trader1", BuySell = 2, OrderConmmodityID = "C002", OrderPrice = 15400, OrderQuantity = 0, ConditionType = 1, ConditionPrice = 15350
                }, cb));
                // The callback did fire, but its reply carries a null Result.
                Assert.Null(refused.Result);
            }
        }

        /// <summary>
        /// Lists the C001 sell side for pending numbers 1 to 10, trades against pending 1, and
        /// lists again.
        /// </summary>
        [Fact]
        public void PendingOrderBook()
        {
            using (new SaleStandIn())
            {
                var book = new PendingQueryConditionVO { CommodityID = "C001", BuySell = 2, StartNO = "1", EndNO = "10" };
                Assert.Equal(2, new PendingQueryService().QueryPendingBySync(book).ResultList.ResultCollection.Count);
                Assert.Equal(0, new OrderService().OrderBySync(new OrderConditionVO { BuySell = 1, CommodityID = "C001", Price = 5610, Quantity = 20, PendingNO = "1" }).Result.RetCode);
                var left = new PendingQueryService().QueryPendingBySync(book);
                Assert.Equal("2", left.ResultList.ResultCollection.Single().PendingNO);
                // Once pending 1 is taken, only pending 2 is left, and TotalRecord counts just
                // that one.
                Assert.Equal(1, left.Result.TotalRecord);
            }
        }

        [Fact]
        public void PriceHistory()
        {
            using (new SaleStandIn())
            {
                var prices = new SaleCommodityHispriceQueryService().SaleCommodityHispriceQueryBySync(new SaleCommodityHispriceQueryConditionVO
                {
                    Commodity = "C001", StartTime = "2026-12-09 00:00:00", Direction = "1", RecordCount = "2"
                });
                // Both the number of prices and their order are checked: two records from the
                // start time, in direction "1".
                Assert.Equal(new double[] { 5560, 5580 }, prices.ResultList.ResultCollection.Select(p => p.Price));
            }
        }
    }
}
