/*
 * Runs the purchase, delivery, transfer, trust, allocation, reissue and warehouse services of
 * IssueService against a fresh IssueStandIn, logged on as trader1. Most tests read a starting
 * quantity, perform an operation and check that later queries reflect it. Several then repeat a
 * finished or cancelled operation to confirm the refusal text. Each test creates its own
 * IssueStandIn in a using block, so none depends on another's changes.
 */
using System.Linq;
using IssueService.Service.IssueOperateService;
using IssueService.Service.IssueTradeService;
using IssueService.VO.IssueOperateVO;
using Xunit;

namespace IssueTests
{
    /// <summary>The purchase- and delivery-channel jobs of IssueService against the stand-in, logged on as trader1.</summary>
    public class IssueOperateTests
    {
        [Fact]
        public void Purchase()
        {
            using (new IssueStandIn())
            {
                // Two issue commodities are on offer, and the purchase maximum for plan TP02
                // starts at 50.
                Assert.Equal(2, new IssueCommodityQueryService().QueryIssueCommodityBySync().Count);
                Assert.Equal(50, new IssuePurchaseMaxqtyQueryService().QueryIssuePurchaseMaxqtyBySync(new IssuePurchaseMaxqtyQueryConditionVO { TrustPlanID = "TP02" }).Result.MaxQty);
                // Buying 20 leaves usable funds at 75000 and the purchasable quantity at 30 (50 −
                // 20). Asking for 31 then exceeds that limit and returns the quantity refusal
                // text.
                Assert.Equal(0, new IssuePurchaseService().IssuePurchaseBySync(new IssuePurchaseConditionVO { TrustPlanID = "TP02", CommodityID = "I002", IssueQty = "20" }).Result.RetCode);
                Assert.Equal(75000, new FirmSumInfoQueryService().QueryFirmSumInfoBySync().UsableFunds);
                Assert.Equal(30, new IssuePurchaseMaxqtyQueryService().QueryIssuePurchaseMaxqtyBySync(new IssuePurchaseMaxqtyQueryConditionVO { TrustPlanID = "TP02" }).Result.MaxQty);
                Assert.Equal("数量必须大于0且不超过可用数量",
                    new IssuePurchaseService().IssuePurchaseBySync(new IssuePurchaseConditionVO { TrustPlanID = "TP02", CommodityID = "I002", IssueQty = "31" }).Result.RetMessage);

                // Single() also requires that exactly one purchase order exists, the one just
                // placed. Deleting it moves its status to "2".
                var purchase = new IssuePurchaseorderQueryService().QueryIssuePurchaseorderBySync().Single();
                Assert.Equal(0, new IssueDeletepurchaseService().IssueDeletepurchaseBySync(new IssueDeletepurchaseConditionVO { PurchaseID = purchase.PurchaseID }).Result.RetCode);
                Assert.Equal("2", new IssuePurchaseorderQueryService().QueryIssuePurchaseorderBySync().Single().Status);
                // After the deletion, exactly one purchase trade is expected, with quantity 4.
                Assert.Equal(4, new IssuePurchasetradeQueryService().QueryIssuePurchasetradeBySync().Single().TradeQty);
            }
        }

        [Fact]
        public void DeliveryAndSelectNumbers()
        {
            using (new IssueStandIn())
            {
                // Fifty units of I001 can be delivered before anything is applied for.
                Assert.Equal(50, new IssueEnableDeliveryQueryService().QueryIssueEnableDeliveryBySync().Single(e => e.CommodityID == "I001").EnableQty);
                // The fund check for 20 units at W11 returns an amount of 2000.
                Assert.Equal(2000, new IssueDeliveryFundApplyService().IssueDeliveryFundApplyBySync(new IssueDeliveryFundApplyConditionVO { CommodityID = "I001", WarehouseID = "W11", DeliveryQty = "20", DeliveryDate = "2026-12-20" }).Result.Amount);
                IssueDeliveryApplyConditionVO apply = new IssueDeliveryApplyConditionVO { CommodityID = "I001", WarehouseID = "W11", DeliveryQty = "20", DeliveryDate = "2026-12-20", VerifyCode = "8888" };
                // No code has been applied for yet: refused with the ErrorCode.xml text.
                Assert.Equal("验证码错误", new IssueDeliveryApplyService().IssueDeliveryApplyBySync(apply).Result.RetMessage);
                // Applying for a verification code first lets the same request succeed. The
                // deliverable amount then drops from 50 to 30.
                Assert.Equal(0, new IssueVerifycodeApplyService().IssueVerifycodeApplyBySync(new IssueVerifycodeApplyConditionVO { CommodityID = "I001", WarehouseID = "W11" }).Result.RetCode);
                Assert.Equal(0, new IssueDeliveryApplyService().IssueDeliveryApplyBySync(apply).Result.RetCode);
                Assert.Equal(30, new IssueEnableDeliveryQueryService().QueryIssueEnableDeliveryBySync().Single(e => e.CommodityID == "I001").EnableQty);

                string id = new IssueDeliveryQueryService().QueryIssueDeliveryBySync().Single().DeliveryApplyID;
                // The application for 20 units gets the number range 1 to 20, one number per unit.
                var interval = new IssuegetIntervalNumService().IssuegetIntervalNumBySync(new IssuegetIntervalNumConditionVO { DeliveryApplyID = id }).Result;
                Assert.Equal("1-20", interval.StartNO + "-" + interval.EndNO);
                // A number can be selected only once: repeating 3 is refused, and the selection
                // query afterwards returns 3.
                Assert.Equal(0, new IssueSubmitNumService().IssueSubmitNumBySync(new IssueSubmitNumConditionVO { DeliveryApplyID = id, SelectNo = "3" }).Result.RetCode);
                Assert.Equal("选号错误", new IssueSubmitNumService().IssueSubmitNumBySync(new IssueSubmitNumConditionVO { DeliveryApplyID = id, SelectNo = "3" }).Result.RetMessage);
                Assert.Equal("3", new IssueGetSelectnumService().IssueGetSelectnumBySync(new IssueGetSelectnumConditionVO { DeliveryApplyID = id }).Result.SelectNo);
                // Labelled numbers for the range 2 to 5 are expected as 2,4,5, which is that range
                // without the 3 selected above.
                Assert.Equal("2,4,5", new IssuegetLabelledService().IssuegetLabelledBySync(new IssuegetLabelledConditionVO { DeliveryApplyID = id, WarehouseID = "W11", StartNO = "2", EndNO = "5" }).Result.LabelledNumbers);

                // Confirming moves the delivery to status "2", and a confirmed delivery can no
                // longer be revoked.
                Assert.Equal(0, new IssueDeliverySureService().IssueDeliverySureBySync(new IssueDeliverySureConditionVO { DeliveryApplyID = id }).Result.RetCode);
                Assert.Equal("2", new IssueDeliveryQueryService().QueryIssueDeliveryBySync().Single().Status);
                Assert.Equal("交收申请不存在或当前状态不允许此操作", new IssueDeliveryRevokeService().IssueDeliveryRevokeBySync(new IssueDeliveryRevokeConditionVO { DeliveryApplyID = id }).Result.RetMessage);
            }
        }

        [Fact]
        public void Transfer()
        {
            using (new IssueStandIn())
            {
                // I002 starts with 10 transferable units, and the fund check for 5 of them gives
                // 1.25.
                Assert.Equal(10, new IssueEnableTransferQueryService().QueryIssueEnableTransferBySync().Single(e => e.CommodityID == "I002").EnableQty);
                Assert.Equal(1.25, new IssueTransferFundApplyService().IssueTransferFundApplyBySync(new IssueTransferFundApplyConditionVO { CommodityID = "I002", TransferQty = "5" }).Result.Amount);
                // An unknown receiver is refused by name. The two accepted transfers of 5 and 4
                // then leave 1 transferable (10 − 5 − 4).
                Assert.Equal("受让方不存在", new IssueTransferApplyService().IssueTransferApplyBySync(new IssueTransferApplyConditionVO { CommodityID = "I002", TransferQty = "5", AcceptBelongerType = "1", AcceptBelongerID = "nobody" }).Result.RetMessage);
                Assert.Equal(0, new IssueTransferApplyService().IssueTransferApplyBySync(new IssueTransferApplyConditionVO { CommodityID = "I002", TransferQty = "5", AcceptBelongerType = "1", AcceptBelongerID = "trader2" }).Result.RetCode);
                Assert.Equal(0, new IssueTransferApplyService().IssueTransferApplyBySync(new IssueTransferApplyConditionVO { CommodityID = "I002", TransferQty = "4", AcceptBelongerType = "1", AcceptBelongerID = "F002" }).Result.RetCode);
                Assert.Equal(1, new IssueEnableTransferQueryService().QueryIssueEnableTransferBySync().Single(e => e.CommodityID == "I002").EnableQty);

                var applies = new IssueTransferQueryService().QueryIssueTransferBySync();
                // Confirming the first application and revoking the second gives statuses "2" and
                // "3". Only the revoked 4 units return, so the transferable amount becomes 1 + 4 =
                // 5.
                Assert.Equal(0, new IssueTransferSureService().IssueTransferSureBySync(new IssueTransferSureConditionVO { TransferApplyID = applies[0].TransferApplyID }).Result.RetCode);
                Assert.Equal(0, new IssueTransferRevokeService().IssueTransferRevokeBySync(new IssueTransferRevokeConditionVO { TransferApplyID = applies[1].TransferApplyID }).Result.RetCode);
                Assert.Equal(new[] { "2", "3" }, new IssueTransferQueryService().QueryIssueTransferBySync().Select(t => t.Status));
                Assert.Equal(5, new IssueEnableTransferQueryService().QueryIssueEnableTransferBySync().Single(e => e.CommodityID == "I002").EnableQty);
            }
        }

        [Fact]
        public void Trust()
        {
            using (new IssueStandIn())
            {
                // Two trust plans exist, and the W31 bill row for I003 starts at quantity 200.
                Assert.Equal(new[] { "TP01", "TP02" }, new IssueTrustplanQueryService().QueryIssueTrustplanBySync().Select(p => p.TrustPlanID));
                IssueTrustBillQueryConditionVO bills = new IssueTrustBillQueryConditionVO { CommodityID = "I003", WarehouseID = "W31" };
                Assert.Equal(200, new IssueTrustBillQueryService().QueryIssueTrustBillBySync(bills).ResultList.ResultCollection.Single().Quantity);
                // A trust application of 50 against bill B101 lowers the bill to 150.
                Assert.Equal(0, new IssueTrustApplyService().IssueTrustApplyBySync(new IssueTrustApplyConditionVO { TrustPlanID = "TP01", BillID = "B101", WarehouseID = "W31", ApplyQty = "50" }).Result.RetCode);
                Assert.Equal(150, new IssueTrustBillQueryService().QueryIssueTrustBillBySync(bills).ResultList.ResultCollection.Single().Quantity);

                string id = new IssueTrustapplyQueryService().QueryIssueTrustapplyBySync().Single().ApplyID;
                // Revoking restores the bill to 200, and a second revoke of the same ID returns
                // the refusal text.
                Assert.Equal(0, new IssueTrustapplyRevokeService().IssueTrustapplyRevokeBySync(new IssueTrustapplyRevokeConditionVO { ApplyID = id }).Result.RetCode);
                Assert.Equal("托管申请不存在或不可撤销", new IssueTrustapplyRevokeService().IssueTrustapplyRevokeBySync(new IssueTrustapplyRevokeConditionVO { ApplyID = id }).Result.RetMessage);
                Assert.Equal(200, new IssueTrustBillQueryService().QueryIssueTrustBillBySync(bills).ResultList.ResultCollection.Single().Quantity);
            }
        }

        [Fact]
        public void RatioAndSpecialAssignment()
        {
            using (new IssueStandIn())
            {
                // One ratio assignment exists with a maximum of 40. Confirming 15 records an
                // assignment and a trade of 15 each and lowers the maximum to 25 (40 − 15).
                var assign = new IssueRatioassignQueryService().QueryIssueRatioassignBySync().Single();
                Assert.Equal(40, new IssueRatioAssignMaxQtyQueryService().QueryIssueRatioAssignMaxQtyBySync(new IssueRatioAssignMaxQtyQueryConditionVO { AssignID = assign.AssignID }).Result.MaxQty);
                Assert.Equal(0, new IssueRatioassignSureService().IssueRatioassignSureBySync(new IssueRatioassignSureConditionVO { AssignID = assign.AssignID, AssignQty = "15" }).Result.RetCode);
                Assert.Equal(15, new IssueRatioassignQueryService().QueryIssueRatioassignBySync().Single().AssignQty);
                Assert.Equal(15, new IssueRadiotradeQueryService().QueryIssueRadiotradeBySync().Single().TradeQty);
                Assert.Equal(25, new IssueRatioAssignMaxQtyQueryService().QueryIssueRatioAssignMaxQtyBySync(new IssueRatioAssignMaxQtyQueryConditionVO { AssignID = assign.AssignID }).Result.MaxQty);

                // This test performs no special assignment, and the existing order and trade both
                // show quantity 6.
                Assert.Equal(6, new IssuesPecassignOrderQueryService().QueryIssueSpecassignOrderBySync().Single().AssignQty);
                Assert.Equal(6, new IssueSpecassignTradeQueryService().QueryIssueSpecassignTradeBySync().Single().TradeQty);
            }
        }

        [Fact]
        public void Reissue()
        {
            using (new IssueStandIn())
            {
                // Reissue plan RP01 allows a maximum of 300, and applying for 100 leaves 200.
                Assert.Equal("RP01", new ReissueCommodityQueryService().QueryReissueCommodityBySync().Single().IssuePlanID);
                ReissuePurchaseMaxqtyQueryConditionVO max = new ReissuePurchaseMaxqtyQueryConditionVO { IssuePlanID = "RP01" };
                Assert.Equal(300, new ReissuePurchaseMaxqtyQueryService().QueryReissuePurchaseMaxqtyBySync(max).Result.MaxQty);
                Assert.Equal(0, new ReissueApplyService().ReissueApplyBySync(new ReissueApplyConditionVO { IssuePlanID = "RP01", ApplyQty = "100" }).Result.RetCode);
                Assert.Equal(200, new ReissuePurchaseMaxqtyQueryService().QueryReissuePurchaseMaxqtyBySync(max).Result.MaxQty);

                var apply = new ReissueApplyQueryService().QueryReissueApplyBySync().Single();
                Assert.Equal(100, apply.ApplyQty);
                // Deleting the application brings the maximum back to 300, and a second delete of
                // the same purchase ID is refused.
                Assert.Equal(0, new ReissueDeletepurchaseService().ReissueDeletepurchaseBySync(new ReissueDeletepurchaseConditionVO { PurchaseID = apply.PurchaseID }).Result.RetCode);
                Assert.Equal("申购记录不存在或不可撤销", new ReissueDeletepurchaseService().ReissueDeletepurchaseBySync(new ReissueDeletepurchaseConditionVO { PurchaseID = apply.PurchaseID }).Result.RetMessage);
                Assert.Equal(300, new ReissuePurchaseMaxqtyQueryService().QueryReissuePurchaseMaxqtyBySync(max).Result.MaxQty);
                // After the deletion, a single reissue trade of quantity 10 is expected.
                Assert.Equal(10, new ReissueTradeQueryService().QueryReissueTradeBySync().Single().TradeQty);
            }
        }

        [Fact]
        public void Warehouses()
        {
            using (new IssueStandIn())
            {
                // Two separate query services return warehouses. One lists W11 and W12 for I001 in
                // that order; the other names the single warehouse for I002.
                Assert.Equal(new[] { "W11", "W12" }, new WarehouseQueryService().QueryWarehouseBySync(new WarehouseQueryConditionVO { CommodityID = "I001" }).Select(w => w.WarehouseID));
                Assert.Equal("仙游木材库", new IssueWarehouseService().QueryWarehouseBySync(new IssueWarehouseQueryConditionVO { CommodityID = "I002" }).Single().WarehouseName);
            }
        }
    }
}
