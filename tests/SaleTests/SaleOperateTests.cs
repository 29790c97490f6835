/*
 * Exercises SaleService's purchase, delivery, transfer, trust, assignment, resale and warehouse
 * services against the sale market of a SaleStandIn. A fresh SaleStandIn is created for each test,
 * so every test starts from the seeded data. Each test performs an action, then re-queries to see
 * quantities and states move, and checks the refusal message for an over-quantity or wrong-state
 * request. Only the synchronous BySync calls are used, so results can be asserted at once.
 */
using System.Linq;
using SaleService.Service.SaleOperateService;
using SaleService.VO;
using SaleService.VO.SaleOperateVO;
using Xunit;

namespace SaleTests
{
    /// <summary>The purchase and delivery channel (SalePurchase, SaleDelivery) jobs of SaleService, logged on as trader1.</summary>
    public class SaleOperateTests
    {
        [Fact]
        public void Purchase()
        {
            using (new SaleStandIn())
            {
                // Two commodities are on sale in the seed.
                Assert.Equal(2, new SaleCommodityQueryService().QuerySaleCommodityBySync().Count);
                var max = new SalePurchaseMaxqtyQueryConditionVO { TrustPlanID = "TP01" };
                // TP01 starts with 900 purchasable.
                Assert.Equal(900, new SalePurchaseMaxqtyQueryService().QuerySalePurchaseMaxqtyBySync(max).Result.MaxQty);
                Assert.Equal(0, new SalePurchaseService().SalePurchaseBySync(new SalePurchaseConditionVO { TrustPlanID = "TP01", CommodityID = "C001", SaleQty = "200" }).Result.RetCode);
                // With 200 bought, 701 is one more than the 700 left, so it is refused with
                // "quantity exceeds the available quantity". The max below shows 900 − 200 = 700,
                // unchanged by the refusal.
                Assert.Equal("数量超过可用数量", new SalePurchaseService().SalePurchaseBySync(new SalePurchaseConditionVO { TrustPlanID = "TP01", CommodityID = "C001", SaleQty = "701" }).Result.RetMessage);
                Assert.Equal(700, new SalePurchaseMaxqtyQueryService().QuerySalePurchaseMaxqtyBySync(max).Result.MaxQty);

                // Single requires exactly one order with a quantity of 200.
                string purchaseID = new SalePurchaseorderQueryService().QuerySalePurchaseorderBySync().Single(p => p.SaleQty == 200).PurchaseID;
                Assert.Equal(0, new SaleDeletepurchaseService().SaleDeletepurchaseBySync(new SaleDeletepurchaseConditionVO { PurchaseID = purchaseID }).Result.RetCode);
                // Deleting puts the order in state "3" and hands its 200 back: 700 + 200 = 900.
                Assert.Equal("3", new SalePurchaseorderQueryService().QuerySalePurchaseorderBySync().Single(p => p.PurchaseID == purchaseID).State);
                Assert.Equal(900, new SalePurchaseMaxqtyQueryService().QuerySalePurchaseMaxqtyBySync(max).Result.MaxQty);
                // Exactly one purchase trade is listed, for 80.
                Assert.Equal(80, new SalePurchasetradeQueryService().QuerySalePurchasetradeBySync().Single().TradeQty);
            }
        }

        [Fact]
        public void DeliveryAndSelectNumbers()
        {
            using (new SaleStandIn())
            {
                // C001 starts with 100 deliverable.
                Assert.Equal(100, new SaleEnableDeliveryQueryService().QuerySaleEnableDeliveryBySync().Single(e => e.CommodityID == "C001").EnableQty);
                // The fund for delivering 10 of C001 from W01 comes back as 56050.
                Assert.Equal(56050, new SaleDeliveryFundApplyService().SaleDeliveryFundApplyBySync(new SaleDeliveryFundApplyConditionVO { CommodityID = "C001", WarehouseID = "W01", DeliveryQty = "10", DeliveryDate = "2026-12-20" }).Result.DeliveryFund);
                var apply = new SaleDeliveryApplyConditionVO { CommodityID = "C001", WarehouseID = "W01", DeliveryQty = "10", DeliveryDate = "2026-12-20", VerifyCode = "000000" };
                // Before any code has been applied for, "000000" is refused with "wrong
                // verification code".
                Assert.Equal("验证码错误", new SaleDeliveryApplyService().SaleDeliveryApplyBySync(apply).Result.RetMessage);
                var code = new SaleVerifycodeApplyConditionVO { CommodityID = "C001", WarehouseID = "W01" };
                // The code issued for the same commodity and warehouse goes into the same apply
                // object, which is then accepted.
                apply.VerifyCode = new SaleVerifycodeApplyService().SaleVerifycodeApplyBySync(code).Result.VerifyCode;
                Assert.Equal(0, new SaleDeliveryApplyService().SaleDeliveryApplyBySync(apply).Result.RetCode);
                // Applying holds back the 10: 100 − 10 = 90.
                Assert.Equal(90, new SaleEnableDeliveryQueryService().QuerySaleEnableDeliveryBySync().Single(e => e.CommodityID == "C001").EnableQty);

                // Numbers 1..6 of W01; choosing 3 takes it out of the free ones.
                string id = new SaleDeliveryQueryService().QuerySaleDeliveryBySync().Single().DeliveryApplyID;
                var interval = new SalegetIntervalNumService().SalegetIntervalNumBySync(new SalegetIntervalNumConditionVO { DeliveryApplyID = id }).Result;
                Assert.Equal("1-6", interval.StartNO + "-" + interval.EndNO);
                var labelled = new SalegetLabelledConditionVO { DeliveryApplyID = id, WarehouseID = "W01", StartNO = "2", EndNO = "4" };
                // The range 2 to 4 lists three numbers before any number is chosen.
                Assert.Equal(3, new SalegetLabelledService().SalegetLabelledBySync(labelled).ResultList.ResultCollection.Count);
                Assert.Equal(0, new SaleSubmitNumService().SaleSubmitNumBySync(new SaleSubmitNumConditionVO { DeliveryApplyID = id, SelectNo = "3" }).Result.RetCode);
                Assert.Equal("3", new SaleGetSelectnumService().SaleGetSelectnumBySync(new SaleGetSelectnumConditionVO { DeliveryApplyID = id }).Result.SelectNo);
                // Once 3 is submitted it becomes the apply's selected number, and the same range
                // lists only 2 and 4.
                Assert.Equal(new[] { "2", "4" }, new SalegetLabelledService().SalegetLabelledBySync(labelled).ResultList.ResultCollection.Select(n => n.SelectNo));

                Assert.Equal(0, new SaleDeliveryRevokeService().SaleDeliveryRevokeBySync(new SaleDeliveryRevokeConditionVO { DeliveryApplyID = id }).Result.RetCode);
                // A revoked apply can no longer be confirmed: "the current state does not allow
                // this operation".
                Assert.Equal("当前状态不允许该操作", new SaleDeliverySureService().SaleDeliverySureBySync(new SaleDeliverySureConditionVO { DeliveryApplyID = id }).Result.RetMessage);
                // Revoking gives the 10 back: 90 + 10 = 100.
                Assert.Equal(100, new SaleEnableDeliveryQueryService().QuerySaleEnableDeliveryBySync().Single(e => e.CommodityID == "C001").EnableQty);

                // A new code is requested before the second apply.
                apply.VerifyCode = new SaleVerifycodeApplyService().SaleVerifycodeApplyBySync(code).Result.VerifyCode;
                Assert.Equal(0, new SaleDeliveryApplyService().SaleDeliveryApplyBySync(apply).Result.RetCode);
                // Both the revoked apply and the new one are listed; state "1" picks the new, not
                // yet confirmed one.
                id = new SaleDeliveryQueryService().QuerySaleDeliveryBySync().Single(d => d.State == "1").DeliveryApplyID;
                Assert.Equal(0, new SaleDeliverySureService().SaleDeliverySureBySync(new SaleDeliverySureConditionVO { DeliveryApplyID = id }).Result.RetCode);
                Assert.Equal("2", new SaleDeliveryQueryService().QuerySaleDeliveryBySync().Single(d => d.DeliveryApplyID == id).State);
                // Confirming moves it to state "2" and keeps the 10 deducted, so 90 stays.
                Assert.Equal(90, new SaleEnableDeliveryQueryService().QuerySaleEnableDeliveryBySync().Single(e => e.CommodityID == "C001").EnableQty);
            }
        }

        [Fact]
        public void Transfer()
        {
            using (new SaleStandIn())
            {
                // Transfer fund for 10 of C002, compared as an exact double.
                Assert.Equal(152.1, new SaleTransferFundApplyService().SaleTransferFundApplyBySync(new SaleTransferFundApplyConditionVO { CommodityID = "C002", TransferQty = "10" }).Result.TransferFund);
                var apply = new SaleTransferApplyConditionVO { CommodityID = "C002", TransferQty = "10", AcceptBelongerType = "1", AcceptBelongerID = "nobody" };
                // An unknown receiver ID is refused with "record does not exist".
                Assert.Equal("记录不存在", new SaleTransferApplyService().SaleTransferApplyBySync(apply).Result.RetMessage);
                apply.AcceptBelongerID = "trader2";
                Assert.Equal(0, new SaleTransferApplyService().SaleTransferApplyBySync(apply).Result.RetCode);
                string first = new SaleTransferQueryService().QuerySaleTransferBySync().Single().TransferApplyID;
                // C002 transferable is 40 while the first apply is pending.
                Assert.Equal(40, new SaleEnableTransferQueryService().QuerySaleEnableTransferBySync().Single(e => e.CommodityID == "C002").EnableQty);
                Assert.Equal(0, new SaleTransferRevokeService().SaleTransferRevokeBySync(new SaleTransferRevokeConditionVO { TransferApplyID = first }).Result.RetCode);

                Assert.Equal(0, new SaleTransferApplyService().SaleTransferApplyBySync(apply).Result.RetCode);
                // Two applies exist now; state "1" picks the second, pending one.
                string second = new SaleTransferQueryService().QuerySaleTransferBySync().Single(t => t.State == "1").TransferApplyID;
                Assert.Equal(0, new SaleTransferSureService().SaleTransferSureBySync(new SaleTransferSureConditionVO { TransferApplyID = second }).Result.RetCode);
                // The list holds the revoked first apply in state "3" ahead of the confirmed
                // second one in state "2".
                Assert.Equal(new[] { "3", "2" }, new SaleTransferQueryService().QuerySaleTransferBySync().Select(t => t.State));
                // After confirming, transferable stays at the same 40 as while the apply was
                // pending.
                Assert.Equal(40, new SaleEnableTransferQueryService().QuerySaleEnableTransferBySync().Single(e => e.CommodityID == "C002").EnableQty);
            }
        }

        [Fact]
        public void Trust()
        {
            using (new SaleStandIn())
            {
                // The seed holds two trust plans.
                Assert.Equal(2, new SaleTrustplanQueryService().QuerySaleTrustplanBySync().Count);
                var bills = new SaleTrustBillQueryConditionVO { CommodityID = "C001", WarehouseID = "W01" };
                // The only bill of C001 in W01 holds 60.
                Assert.Equal(60, new SaleTrustBillQueryService().QuerySaleTrustBillBySync(bills).ResultList.ResultCollection.Single().Quantity);
                var apply = new SaleTrustApplyConditionVO { TrustPlanID = "TP01", WarehouseID = "W01", BillID = "B001", ApplyQty = "61" };
                // 61 is one over the bill's 60, so it is refused.
                Assert.Equal("数量超过可用数量", new SaleTrustApplyService().SaleTrustApplyBySync(apply).Result.RetMessage);
                apply.ApplyQty = "20";
                Assert.Equal(0, new SaleTrustApplyService().SaleTrustApplyBySync(apply).Result.RetCode);
                // Applying 20 takes it from the bill: 60 − 20 = 40.
                Assert.Equal(40, new SaleTrustBillQueryService().QuerySaleTrustBillBySync(bills).ResultList.ResultCollection.Single().Quantity);

                string id = new SaleTrustapplyQueryService().QuerySaleTrustapplyBySync().Single().ApplyID;
                Assert.Equal(0, new SaleTrustapplyRevokeService().SaleTrustapplyRevokeBySync(new SaleTrustapplyRevokeConditionVO { ApplyID = id }).Result.RetCode);
                // Revoking sets state "3", and the bill is back at 60.
                Assert.Equal("3", new SaleTrustapplyQueryService().QuerySaleTrustapplyBySync().Single().State);
                Assert.Equal(60, new SaleTrustBillQueryService().QuerySaleTrustBillBySync(bills).ResultList.ResultCollection.Single().Quantity);
            }
        }

        [Fact]
        public void RatioAndSpecialAssignment()
        {
            using (new SaleStandIn())
            {
                // RA01 has 50 assigned, all of it still confirmable.
                Assert.Equal(50, new SaleRatioassignQueryService().QuerySaleRatioassignBySync().Single().AssignQty);
                var max = new SaleRatioAssignMaxQtyQueryConditionVO { AssignID = "RA01" };
                Assert.Equal(50, new SaleRatioAssignMaxQtyQueryService().QuerySaleRatioAssignMaxQtyBySync(max).Result.MaxQty);
                var sure = new SaleRatioassignSureConditionVO { AssignID = "RA01", AssignQty = "30" };
                Assert.Equal(0, new SaleRatioassignSureService().SaleRatioassignSureBySync(sure).Result.RetCode);
                // Confirming the same 30 again is refused, since only 50 − 30 = 20 remain.
                Assert.Equal("数量超过可用数量", new SaleRatioassignSureService().SaleRatioassignSureBySync(sure).Result.RetMessage);
                // The first confirmation left one ratio trade of 30.
                Assert.Equal(30, new SaleRadiotradeQueryService().QuerySaleRadiotradeBySync().Single().TradeQty);
                Assert.Equal(20, new SaleRatioAssignMaxQtyQueryService().QuerySaleRatioAssignMaxQtyBySync(max).Result.MaxQty);

                // Special assignment orders and trades are only read back from the seed, one of
                // each.
                Assert.Equal(40, new SalesPecassignOrderQueryService().QuerySaleSpecassignOrderBySync().Single().Quantity);
                Assert.Equal(14800, new SaleSpecassignTradeQueryService().QuerySaleSpecassignTradeBySync().Single().TradePrice);
            }
        }

        [Fact]
        public void Resale()
        {
            using (new SaleStandIn())
            {
                // RP01 is the plan of the only resale commodity offered.
                Assert.Equal("RP01", new ResaleCommodityQueryService().QueryResaleCommodityBySync().Single().SalePlanID);
                var max = new ResalePurchaseMaxqtyQueryConditionVO { SalePlanID = "RP01" };
                Assert.Equal(300, new ResalePurchaseMaxqtyQueryService().QueryResalePurchaseMaxqtyBySync(max).Result.MaxQty);
                Assert.Equal(0, new ResaleApplyService().ResaleApplyBySync(new ResaleApplyConditionVO { SalePlanID = "RP01", ApplyQty = "50" }).Result.RetCode);
                // Applying 50 of the 300 leaves 250.
                Assert.Equal(250, new ResalePurchaseMaxqtyQueryService().QueryResalePurchaseMaxqtyBySync(max).Result.MaxQty);

                // The purchase to delete is the one just applied for, as the only entry.
                var delete = new ResaleDeletepurchaseConditionVO { PurchaseID = new ResaleApplyQueryService().QueryResaleApplyBySync().Single().PurchaseID };
                Assert.Equal(0, new ResaleDeletepurchaseService().ResaleDeletepurchaseBySync(delete).Result.RetCode);
                // Deleting a second time is refused, because the entry is no longer in a state
                // that allows it.
                Assert.Equal("当前状态不允许该操作", new ResaleDeletepurchaseService().ResaleDeletepurchaseBySync(delete).Result.RetMessage);
                // The deleted entry is in state "3", and its 50 are back: 250 + 50 = 300.
                Assert.Equal("3", new ResaleApplyQueryService().QueryResaleApplyBySync().Single().State);
                Assert.Equal(300, new ResalePurchaseMaxqtyQueryService().QueryResalePurchaseMaxqtyBySync(max).Result.MaxQty);
                // Exactly one resale trade is listed, for 20.
                Assert.Equal(20, new ResaleTradeQueryService().QueryResaleTradeBySync().Single().TradeQty);
            }
        }

        [Fact]
        public void Warehouses()
        {
            using (new SaleStandIn())
            {
                // C001 is held in W01 and W02, compared in that order.
                Assert.Equal(new[] { "W01", "W02" }, new WarehouseQueryService().QueryWarehouseBySync(new WarehouseQueryConditionVO { CommodityID = "C001" }).Select(w => w.WarehouseID));
                // A second warehouse service finds C002 in a single warehouse with the expected
                // name.
                Assert.Equal("二号库", new SaleWarehouseService().QueryWarehouseBySync(new SaleWarehouseQueryConditionVO { CommodityID = "C002" }).Single().WarehouseName);
            }
        }
    }
}
