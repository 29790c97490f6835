/*
 * Drives the synchronous bill services that register and cancel receipts, apply to take a receipt
 * out of the warehouse, withdraw that application, confirm a dispatch fee and split a receipt.
 * Each effect is then checked by reading the query services again. The three private helpers each
 * fetch only page 1 at 40 rows per page, so a receipt or application counts as present only if it
 * falls on that first page. Each test works on receipt IDs the other tests leave alone, because
 * xUnit keeps one fixture for the whole class and the services share its data between tests. The
 * out-application test also reads the fixture server's OutApply table directly to see what was
 * stored.
 */
using System.Linq;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using BillProtocol.Zenvovel.VO.BillResultVO;
using BillService.Service;
using BillService.VO;
using Crypt.Util;
using Xunit;

namespace BillServiceTests
{
    /// <summary>Register/cancel, out-warehouse application, split. Each test works on its own receipts.</summary>
    public class BillActionTests : IClassFixture<BillStandIn>
    {
        /// <summary>
        /// xUnit creates this class fixture once and shares it with every test here; its Server
        /// exposes the table rows the requests changed.
        /// </summary>
        private readonly BillStandIn standIn;

        /// <summary>
        /// xUnit injects the fixture, whose constructor has already logged on and given the
        /// communicator to BillMemoryData before any test runs.
        /// </summary>
        public BillActionTests(BillStandIn standIn)
        {
            this.standIn = standIn;
        }

        /// <summary>
        /// Returns the BillIDs on page 1 of the registered list at 40 rows per page, so a receipt
        /// past the first 40 would look absent to the membership asserts below.
        /// </summary>
        private static long[] Registered()
        {
            return new RegisterBillQueryService().QueryRegisterBillBySync(new RegisterBillQueryConditionVO { CurrentPag = 1, PagNum = 40 }).Select(b => b.BillID).ToArray();
        }

        /// <summary>
        /// Same page-1, 40-row read as Registered, over the unregistered list.
        /// </summary>
        private static long[] Unregistered()
        {
            return new UnRegisterBillQueryService().QueryUnRegisterBillBySync(new UnRegisterBillConditionVO { CurrentPag = 1, PagNum = 40 }).Select(b => b.BillID).ToArray();
        }

        /// <summary>
        /// Reads one out-warehouse application's status from page 1 of the application list; Single
        /// throws if the ID is missing or appears twice, so that fails the test instead of yielding
        /// a default status.
        /// </summary>
        private static short OutApplyStatus(long outBillApplyID)
        {
            return new ApplyOutBillQueryService().QueryApplyOutBillBySync(new ApplyOutBillCoditionVO { CurrentPag = 1, PagNum = 40 })
                .Single(a => a.OutBillApplyID == outBillApplyID).ApplyStatus;
        }

        [Fact]
        public void RegistersAndCancelsReceipts()
        {
            // Registers 1001 and cancels 1011 first, then checks both lists from both sides, so a
            // receipt that ends up in both lists or in neither fails.
            Assert.Equal(0, new RegisterBillService().RegisterBillBySync(new RegisterBillConditionVO { BillID = 1001 }).Result.RetCode);
            Assert.Equal(0, new LogoutBillService().LogoutBillBySync(new LogoutBillConditionVO { BilID = 1011 }).Result.RetCode);
            Assert.Contains(1001L, Registered());
            Assert.DoesNotContain(1011L, Registered());
            Assert.Contains(1011L, Unregistered());
            Assert.DoesNotContain(1001L, Unregistered());

            // An ID missing from the data is refused with a nonzero RetCode and a message instead
            // of an exception; the test pins both.
            RegisterBillResponseVO unknown = new RegisterBillService().RegisterBillBySync(new RegisterBillConditionVO { BillID = 9999 });
            Assert.Equal(-998310000001, unknown.Result.RetCode);
            Assert.Equal("仓单不存在", unknown.Result.RetMessage);
        }

        [Fact]
        public void AppliesOutWithdrawsAndConfirmsFee()
        {
            // An out-warehouse application for receipt 1012 with OutBillType 2 and the applicant's
            // personal fields; the asserts below check how they were stored.
            OutBillResponseVO applied = new OutBillService().OutBillBySync(new OutBillConditionVO
            {
                BillID = 1012, UserName = "张三", UserIDNO = "110101199001011234", TelPhone = "13800000000",
                OutBillType = 2, TakeGoodsAddress = "上海市浦东新区2号", PostCode = "200120"
            });
            Assert.Equal(0, applied.Result.RetCode);
            // Reads the stored application straight from the server's OutApply table, whose values
            // are strings keyed by short column codes, BII holding the BillID and OAI the
            // application ID.
            TradeServer.Row stored = standIn.Server.State.Table("OutApply").Single(a => a["BII"] == "1012");
            // The ID number and the phone must be stored as DESCrypt.Encrypt output; comparing
            // with a fresh Encrypt of the same text holds only if Encrypt returns the same text
            // for the same input.
            Assert.Equal(DESCrypt.Encrypt("110101199001011234"), stored["IN"]);
            Assert.Equal(DESCrypt.Encrypt("13800000000"), stored["TEL"]);
            // Applying takes 1012 off the registered list, and its new application starts in
            // status 1.
            Assert.DoesNotContain(1012L, Registered());
            long applyID = long.Parse(stored["OAI"]);
            Assert.Equal(1, OutApplyStatus(applyID));

            // Withdrawing the application moves it to status 3 and puts 1012 back on the
            // registered list.
            Assert.Equal(0, new LogoutOutBillService().LogoutOutBillBySync(new LogoutOutBillConditionVO { OutBillID = applyID }).Result.RetCode);
            Assert.Equal(3, OutApplyStatus(applyID));
            Assert.Contains(1012L, Registered());

            // Application 300001 already exists in the data; confirming its fee moves it from its
            // prior status to 2.
            Assert.Equal(0, new ConfirmDispatchFeeService().ConfirmDispatchFeeBySync(new ConfirmDispatchFeeConditionVO { OutBillID = 300001 }).Result.RetCode);
            Assert.Equal(2, OutApplyStatus(300001));
            // The withdrawn application, now in status 3, is refused with its own code and
            // message, so fee confirmation depends on the application's current status.
            ConfirmDispatchFeeResponseVO withdrawn = new ConfirmDispatchFeeService().ConfirmDispatchFeeBySync(new ConfirmDispatchFeeConditionVO { OutBillID = applyID });
            Assert.Equal(-998310000005, withdrawn.Result.RetCode);
            Assert.Equal("出库申请当前状态不允许此操作", withdrawn.Result.RetMessage);
        }

        [Fact]
        public void SplitsReceiptWithSelectNumbers()
        {
            // Receipt 1014 spans select numbers 1 to 6, so IntervalNum is 6, StartNO 1 and EndNO
            // 6, and the labelled list over 1 to 6 holds all six.
            GetIntervalNumResultVO interval = new GetIntervalNumService().GetIntervalNumBySync(new GetIntervalNumConditionVO { BilID = 1014 });
            Assert.Equal(new long[] { 6, 1, 6 }, new[] { interval.IntervalNum, interval.StartNO, interval.EndNO });
            Assert.Equal("1,2,3,4,5,6", new GetLabelledService().GetLabelledBySync(new GetLabelledConditionVO { BilID = 1014, StartID = 1, EndID = 6 }).LabelledNums);

            // SplitBillQty is passed as a string; 6, equal to all six available numbers, is
            // refused with -998310000003, while 2 is accepted on the next line.
            SpearateBillResponseVO tooMany = new SpearateBillService().SpearateBillBySync(new SpearateBillConditionVO { BilID = 1014, SplitBillQty = "6" });
            Assert.Equal(-998310000003, tooMany.Result.RetCode);
            Assert.Equal("数量必须大于0且小于仓单可用数量", tooMany.Result.RetMessage);
            Assert.Equal(0, new SpearateBillService().SpearateBillBySync(new SpearateBillConditionVO { BilID = 1014, SplitBillQty = "2" }).Result.RetCode);

            // After splitting 2, the lowest numbers 1 and 2 become the selected ones and only 3 to
            // 6 stay labelled, so the interval count drops from 6 to 6 - 2 = 4.
            Assert.Equal("1,2", new GetSelectnumQueryService().GetSelectnumBySync(new GetSelectnumConditionVO { BilID = 1014 }).SelectNums);
            Assert.Equal("3,4,5,6", new GetLabelledService().GetLabelledBySync(new GetLabelledConditionVO { BilID = 1014, StartID = 1, EndID = 6 }).LabelledNums);
            Assert.Equal(4, new GetIntervalNumService().GetIntervalNumBySync(new GetIntervalNumConditionVO { BilID = 1014 }).IntervalNum);
            // The split appears in the state-1 split list with quantity 2, and its NewBillID is
            // itself a registered receipt.
            var split = new SpearateBillQueryService().QuerySpearateBillBySync(new SpearateBillQueryConditonVO { CurrentPag = 1, PagNum = 40, BillState = 1 })
                .Single(s => s.BillID == 1014);
            Assert.Equal(2, split.SplitBillQty);
            Assert.Contains(split.NewBillID, Registered());
        }
    }
}
