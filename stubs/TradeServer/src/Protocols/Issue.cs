// STAND-IN answers for the issue (wholesale, 发行) protocols of IssueProtocolZenvovelVO (see Server.cs).
// Market "issue": the IssueService channels post to http://127.0.0.1:port/issue/ , so these handlers do not
// clash with the same protocol names of other markets. Tables (seed: data/issue.xml), columns named by wire tag:
//   IssueCommodity   COI CN P ST NP BP SP TQ            (commodity, reference price, quote)
//   IssueFirm        U FI FN FS BAL UF FF VC           (funds: balance, usable, frozen; VC = the user's verify code)
//   IssueSys         SS TD                             (system status, trade day)
//   IssueOrder       ON U OT OS BS COI OP OQ BQ WDT UT (OS 1 已委托, 2 部分成交, 3 全部成交, 5 已撤单)
//   IssueTrade       TN U ON TT BS COI TP TQ TPM TRP CPL CAT TF ACF SF IF TSF TRT
//   IssueHold        HN U COI BS HQ HP HT UT
//   IssueCondOrder   ORDER_NO U CUSTOMER_ID COMMODITY_ID BUY_SELL PRICE QTY CONTYPE CONPRICE ORDER_S UT (ORDER_S 1 未触发, 3 已撤销)
//   IssuePlan        TPI COI CN P PQ                   (trust/issue plans; PQ = quantity left)
//   IssuePurchase    PI U TPI COI IQ STA               (STA 1 已申购, 2 已撤销)
//   IssuePurchaseTrade PI U COI TQ P
//   IssueRatioAssign AI U COI MQ AQ P STA              (MQ = quota, AQ = taken; STA 0 待确认, 1 已确认)
//   IssueRadioTrade  AI U COI TQ P
//   IssueSpecOrder   AI U COI AQ P STA;  IssueSpecTrade AI U COI TQ P
//   IssueWarehouse   WI WN COI
//   IssueBill        BI U COI WI Q                     (Q = quantity that can still be trusted)
//   IssueTrustApply  AI U TPI BI WI AQ STA             (STA 1 申请中, 2 已撤销)
//   IssueVerifyCode  U COI WI V                        (issued by verifycode_apply, used by delivery_apply)
//   IssueDelivery    DAI U COI WI DQ DD STA SN EN N    (STA 1 申请, 2 已确认, 3 已撤销; SN..EN numbers, N = selected)
//   IssueTransfer    TAI U COI TQ ABT ABI STA          (STA 1 申请, 2 已确认, 3 已撤销)
//   IssueReissuePlan IPI COI P PQ;  IssueReissueApply PI U IPI COI AQ STA;  IssueReissueTrade PI U IPI COI TQ P
// Update times (UT) are numbers from the sequence "IssueUT"; a query returns the rows changed after the UT it sends.
// Refusals use the codes of the Issue block in 003_SYSCommon/Config/ErrorCode.xml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Crypt.Util;

namespace TradeServer.Protocols
{
    /// <summary>Stand-in answers for the issue (wholesale) protocols.</summary>
    public static class Issue
    {
        private const string M = "issue";
        private const long CommodityNotFound = -998380000001;
        private const long QtyWrong = -998380000002;
        private const long PriceWrong = -998380000003;
        private const long FundsShort = -998380000004;
        private const long OrderNotFound = -998380000005;
        private const long CondOrderNotFound = -998380000006;
        private const long PlanNotFound = -998380000007;
        private const long PurchaseNotFound = -998380000008;
        private const long AssignNotFound = -998380000009;
        private const long BillNotFound = -998380000010;
        private const long TrustApplyNotFound = -998380000011;
        private const long VerifyCodeWrong = -998380000012;
        private const long DeliveryNotFound = -998380000013;
        private const long NumberWrong = -998380000014;
        private const long TransferNotFound = -998380000015;
        private const long AcceptorNotFound = -998380000016;
        private const long WarehouseNotFound = -998380000017;
        private const long EncryptCodeWrong = -998380000018;

        #region trade (IssueTrader)

        [Protocol("commdata_query", Market = M)]
        public static object CommDataQuery(Request r)
        {
            return Reply.Pick(T(r, "IssueCommodity").Where(c => r.Matches(c, "COI")), "COI", "NP", "BP", "SP", "TQ");
        }

        [Protocol("commodity_query", Market = M)]
        public static object CommodityQuery(Request r)
        {
            return Reply.Pick(T(r, "IssueCommodity").Where(c => r.Matches(c, "COI")), "COI", "CN", "P", "ST");
        }

        [Protocol("firm_info", Market = M)]
        public static object FirmInfo(Request r)
        {
            return Reply.Fields(Firm(r), "FI", "FN", "FS");
        }

        [Protocol("firmsum_info", Market = M)]
        public static object FirmSumInfo(Request r)
        {
            return Reply.Fields(Firm(r), "BAL", "UF", "FF");
        }

        [Protocol("sysstatus_query", Market = M)]
        public static object SysStatusQuery(Request r)
        {
            return Reply.Fields(T(r, "IssueSys").First(), "SS", "TD");
        }

        /// <summary>Each reply carries a new number; the next request must send it DES-encrypted in EC.</summary>
        [Protocol("systime_query", Market = M)]
        public static object SysTimeQuery(Request r)
        {
            Row last = T(r, "IssueSysTimeNumber").FirstOrDefault(n => n["SI"] == r["SI"]);
            if (last == null)
            {
                last = new Row();
                last["SI"] = r["SI"];
                T(r, "IssueSysTimeNumber").Add(last);
            }
            else if (r["EC"] != "" && r["EC"] != DESCrypt.Encrypt(last["NUM"]))
            {
                return Fail(EncryptCodeWrong, "校验码错误");
            }
            last["NUM"] = (r.State.NextId("IssueSysTime") % 100000).ToString();
            return Reply.Ok(Reply.Tag("NUM", last["NUM"]), Reply.Tag("TM", Now()));
        }

        [Protocol("orders", Market = M)]
        public static object Order(Request r)
        {
            Row commodity = Commodity(r, r["COI"]);
            if (commodity == null) return Fail(CommodityNotFound, "商品不存在");
            long qty = r.Long("OQ");
            double price = r.Double("OP");
            if (price <= 0) return Fail(PriceWrong, "委托价格必须大于0");
            Row firm = Firm(r);
            if (r["BS"] == "1")
            {
                if (qty <= 0) return Fail(QtyWrong, "委托数量必须大于0");
                if (price * qty > firm.Double("UF")) return Fail(FundsShort, "可用资金不足");
                Move(firm, price * qty);
            }
            else if (qty <= 0 || qty > HeldQty(r, r["COI"]) - OpenSellQty(r, r["COI"]))
            {
                return Fail(QtyWrong, "卖出数量必须大于0且不超过可卖持仓");
            }
            Row order = New(r, "IssueOrder", "ON");
            order["OT"] = Now();
            order["OS"] = "1";
            order["BS"] = r["BS"];
            order["COI"] = r["COI"];
            order["OP"] = r["OP"];
            order["OQ"] = qty.ToString();
            order["BQ"] = qty.ToString();
            order["WDT"] = "";
            order["UT"] = NextUT(r);
            return Reply.Ok(Reply.Tag("ON", order["ON"]), Reply.Tag("OT", order["OT"]));
        }

        [Protocol("order_wd", Market = M)]
        public static object OrderWithdraw(Request r)
        {
            Row order = r.Mine("IssueOrder").FirstOrDefault(o => o["ON"] == r["ON"] && (o["OS"] == "1" || o["OS"] == "2"));
            if (order == null) return Fail(OrderNotFound, "委托不存在或不可撤销");
            if (order["BS"] == "1") Move(Firm(r), -order.Double("OP") * order.Double("BQ"));
            order["OS"] = "5";
            order["WDT"] = Now();
            order["UT"] = NextUT(r);
            return Reply.Ok();
        }

        [Protocol("my_order_query", Market = M)]
        public static object MyOrderQuery(Request r)
        {
            return Changed(r, r.Mine("IssueOrder"), "ON", "OT", "OS", "BS", "COI", "OP", "OQ", "BQ", "WDT");
        }

        [Protocol("holddetail_query", Market = M)]
        public static object HoldDetailQuery(Request r)
        {
            return Changed(r, r.Mine("IssueHold").Where(h => r.Matches(h, "COI")), "HN", "COI", "BS", "HQ", "HP", "HT");
        }

        [Protocol("hold_query", Market = M)]
        public static object HoldQuery(Request r)
        {
            return Reply.List(Sums(r.Mine("IssueHold").Where(h => r.Matches(h, "COI")), "HQ", "HP"), Reply.Tag("UT", LastUT(r)));
        }

        /// <summary>Trades after LTI in trade order, at most RECCNT of them when RECCNT &gt; 0.</summary>
        [Protocol("trade_query", Market = M)]
        public static object TradeQuery(Request r)
        {
            IEnumerable<Row> trades = r.Mine("IssueTrade").Where(t => t.Double("TN") > r.Long("LTI")).OrderBy(t => t.Double("TN"));
            if (r.Long("RECCNT") > 0) trades = trades.Take((int)r.Long("RECCNT"));
            return Reply.Pick(trades, "TN", "ON", "TT", "BS", "COI", "TP", "TQ", "TPM", "TRP", "CPL", "CAT", "TF", "ACF", "SF", "IF", "TSF", "TRT");
        }

        [Protocol("tradesum_query", Market = M)]
        public static object TradeSumQuery(Request r)
        {
            return Reply.List(Sums(r.Mine("IssueTrade"), "TQ", "TP"));
        }

        /// <summary>Buy: what the usable funds pay for at the price; sell: the holding not yet offered.</summary>
        [Protocol("order_buysell_qty_query", Market = M)]
        public static object OrderBuySellQtyQuery(Request r)
        {
            if (Commodity(r, r["COI"]) == null) return Fail(CommodityNotFound, "商品不存在");
            if (r["BS"] == "1" && r.Double("P") <= 0) return Fail(PriceWrong, "价格必须大于0");
            double qty = r["BS"] == "1" ? Math.Floor(Firm(r).Double("UF") / r.Double("P")) : HeldQty(r, r["COI"]) - OpenSellQty(r, r["COI"]);
            return Reply.Ok(Reply.Tag("Q", qty));
        }

        [Protocol("condition_order", Market = M)]
        public static object ConditionOrder(Request r)
        {
            if (Commodity(r, r["COMMODITY_ID"]) == null) return Fail(CommodityNotFound, "商品不存在");
            if (r.Long("QTY") <= 0) return Fail(QtyWrong, "下单数量必须大于0");
            if (r.Double("PRICE") <= 0 || r.Double("CONPRICE") <= 0) return Fail(PriceWrong, "下单价格与条件价格必须大于0");
            Row order = New(r, "IssueCondOrder", "ORDER_NO");
            foreach (string tag in new[] { "CUSTOMER_ID", "COMMODITY_ID", "BUY_SELL", "PRICE", "QTY", "CONTYPE", "CONPRICE" }) order[tag] = r[tag];
            order["ORDER_S"] = "1";
            order["UT"] = NextUT(r);
            return Reply.Ok();
        }

        [Protocol("condition_revoke", Market = M)]
        public static object ConditionRevoke(Request r)
        {
            Row order = r.Mine("IssueCondOrder").FirstOrDefault(o => o["ORDER_NO"] == r["ORDER_NO"] && o["ORDER_S"] == "1");
            if (order == null) return Fail(CondOrderNotFound, "条件单不存在或不可撤销");
            order["ORDER_S"] = "3";
            order["UT"] = NextUT(r);
            return Reply.Ok();
        }

        /// <summary>Filters whose value is "" or "0" (unset short/long fields) match every row; UT, PAGENUM and RECCNT page.</summary>
        [Protocol("condition_order_query", Market = M)]
        public static object ConditionOrderQuery(Request r)
        {
            string[] keys = { "COMMODITY_ID", "BUY_SELL", "CONTYPE", "ORDER_NO", "ORDER_S" };
            IEnumerable<Row> rows = r.Mine("IssueCondOrder")
                .Where(o => keys.All(k => r[k] == "" || r[k] == "0" || r[k] == o[k]) && o.Double("UT") > r.Long("UT"))
                .OrderBy(o => o.Double("ORDER_NO"));
            return Reply.Page(rows.ToList(), r.Long("PAGENUM"), r.Long("RECCNT"), "TTLREC", "ORDER_NO", "COMMODITY_ID", "BUY_SELL", "PRICE", "QTY", "CONTYPE", "CONPRICE", "ORDER_S");
        }

        #endregion

        #region purchase, ratio/special assignment, trust, reissue (IssuePurchase)

        [Protocol("issue_commodity_query", Market = M)]
        public static object IssueCommodityQuery(Request r)
        {
            return Reply.Pick(T(r, "IssuePlan"), "COI", "CN", "TPI", "P");
        }

        [Protocol("trustplan_query", Market = M)]
        public static object TrustPlanQuery(Request r)
        {
            return Reply.Pick(T(r, "IssuePlan"), "TPI", "COI", "P", "PQ");
        }

        [Protocol("purchase_maxqty_query", Market = M)]
        public static object PurchaseMaxQtyQuery(Request r)
        {
            return PlanMaxQty(r, "IssuePlan", "TPI");
        }

        [Protocol("purchase", Market = M)]
        public static object Purchase(Request r)
        {
            return PlanApply(r, "IssuePlan", "TPI", true, "IssuePurchase", "IQ");
        }

        [Protocol("deletepurchase", Market = M)]
        public static object DeletePurchase(Request r)
        {
            return PlanRevoke(r, "IssuePurchase", "IQ", "IssuePlan", "TPI");
        }

        [Protocol("purchaseorder_query", Market = M)]
        public static object PurchaseOrderQuery(Request r)
        {
            return Reply.Pick(r.Mine("IssuePurchase"), "PI", "TPI", "COI", "IQ", "STA");
        }

        [Protocol("purchasetrade_query", Market = M)]
        public static object PurchaseTradeQuery(Request r)
        {
            return Reply.Pick(r.Mine("IssuePurchaseTrade"), "PI", "COI", "TQ", "P");
        }

        [Protocol("ratioassign_query", Market = M)]
        public static object RatioAssignQuery(Request r)
        {
            return Reply.Pick(r.Mine("IssueRatioAssign"), "AI", "COI", "MQ", "AQ", "STA");
        }

        [Protocol("ratioassign_maxqty_query", Market = M)]
        public static object RatioAssignMaxQtyQuery(Request r)
        {
            Row assign = r.Mine("IssueRatioAssign").FirstOrDefault(a => a["AI"] == r["AI"]);
            if (assign == null) return Fail(AssignNotFound, "配售记录不存在");
            return Reply.Ok(Reply.Tag("MQ", AssignLeft(r, assign)));
        }

        [Protocol("ratioassign_sure", Market = M)]
        public static object RatioAssignSure(Request r)
        {
            Row assign = r.Mine("IssueRatioAssign").FirstOrDefault(a => a["AI"] == r["AI"]);
            if (assign == null) return Fail(AssignNotFound, "配售记录不存在");
            long qty = r.Long("AQ");
            if (qty <= 0 || qty > AssignLeft(r, assign)) return Fail(QtyWrong, "配售数量必须大于0且不超过可配售数量");
            assign["AQ"] = (assign.Double("AQ") + qty).ToString(CultureInfo.InvariantCulture);
            assign["STA"] = "1";
            Move(Firm(r), qty * assign.Double("P"));
            Row trade = new Row();
            trade["AI"] = assign["AI"];
            trade["U"] = r.UserId;
            trade["COI"] = assign["COI"];
            trade["TQ"] = qty.ToString();
            trade["P"] = assign["P"];
            T(r, "IssueRadioTrade").Add(trade);
            return Reply.Ok();
        }

        [Protocol("radiotrade_query", Market = M)]
        public static object RadioTradeQuery(Request r)
        {
            return Reply.Pick(r.Mine("IssueRadioTrade"), "AI", "COI", "TQ", "P");
        }

        [Protocol("specassign_order_query", Market = M)]
        public static object SpecAssignOrderQuery(Request r)
        {
            return Reply.Pick(r.Mine("IssueSpecOrder"), "AI", "COI", "AQ", "P", "STA");
        }

        [Protocol("specassign_trade_query", Market = M)]
        public static object SpecAssignTradeQuery(Request r)
        {
            return Reply.Pick(r.Mine("IssueSpecTrade"), "AI", "COI", "TQ", "P");
        }

        [Protocol("warehouse_query", Market = M)]
        [Protocol("commodity_warehouse_query", Market = M)]
        public static object WarehouseQuery(Request r)
        {
            return Reply.List(T(r, "IssueWarehouse").Where(w => r.Matches(w, "COI")).ToList());
        }

        [Protocol("trust_bill_query", Market = M)]
        public static object TrustBillQuery(Request r)
        {
            return Reply.Pick(r.Mine("IssueBill").Where(b => r.Matches(b, "COI", "WI") && b.Double("Q") > 0), "BI", "COI", "WI", "Q");
        }

        [Protocol("trust_apply", Market = M)]
        public static object TrustApply(Request r)
        {
            if (!T(r, "IssuePlan").Any(p => p["TPI"] == r["TPI"])) return Fail(PlanNotFound, "托管方案不存在");
            Row bill = r.Mine("IssueBill").FirstOrDefault(b => b["BI"] == r["BI"] && b["WI"] == r["WI"]);
            if (bill == null) return Fail(BillNotFound, "仓单不存在");
            long qty = r.Long("AQ");
            if (qty <= 0 || qty > bill.Double("Q")) return Fail(QtyWrong, "申请数量必须大于0且不超过仓单可托管数量");
            bill["Q"] = (bill.Double("Q") - qty).ToString(CultureInfo.InvariantCulture);
            Row apply = New(r, "IssueTrustApply", "AI");
            apply["TPI"] = r["TPI"];
            apply["BI"] = r["BI"];
            apply["WI"] = r["WI"];
            apply["AQ"] = qty.ToString();
            apply["STA"] = "1";
            return Reply.Ok();
        }

        [Protocol("trustapply_revoke", Market = M)]
        public static object TrustApplyRevoke(Request r)
        {
            Row apply = r.Mine("IssueTrustApply").FirstOrDefault(a => a["AI"] == r["AI"] && a["STA"] == "1");
            if (apply == null) return Fail(TrustApplyNotFound, "托管申请不存在或不可撤销");
            Row bill = r.Mine("IssueBill").First(b => b["BI"] == apply["BI"]);
            bill["Q"] = (bill.Double("Q") + apply.Double("AQ")).ToString(CultureInfo.InvariantCulture);
            apply["STA"] = "2";
            return Reply.Ok();
        }

        [Protocol("trustapply_query", Market = M)]
        public static object TrustApplyQuery(Request r)
        {
            return Reply.Pick(r.Mine("IssueTrustApply"), "AI", "TPI", "BI", "WI", "AQ", "STA");
        }

        [Protocol("reissue_commodity_query", Market = M)]
        public static object ReissueCommodityQuery(Request r)
        {
            return Reply.List(T(r, "IssueReissuePlan").ToList());
        }

        [Protocol("reissue_purchase_maxqty_query", Market = M)]
        public static object ReissuePurchaseMaxQtyQuery(Request r)
        {
            return PlanMaxQty(r, "IssueReissuePlan", "IPI");
        }

        [Protocol("reissue_apply", Market = M)]
        public static object ReissueApply(Request r)
        {
            return PlanApply(r, "IssueReissuePlan", "IPI", false, "IssueReissueApply", "AQ");
        }

        [Protocol("reissue_deletepurchase", Market = M)]
        public static object ReissueDeletePurchase(Request r)
        {
            return PlanRevoke(r, "IssueReissueApply", "AQ", "IssueReissuePlan", "IPI");
        }

        [Protocol("reissue_apply_query", Market = M)]
        public static object ReissueApplyQuery(Request r)
        {
            return Reply.Pick(r.Mine("IssueReissueApply"), "PI", "IPI", "COI", "AQ", "STA");
        }

        [Protocol("reissue_trade_query", Market = M)]
        public static object ReissueTradeQuery(Request r)
        {
            return Reply.Pick(r.Mine("IssueReissueTrade"), "PI", "IPI", "COI", "TQ", "P");
        }

        #endregion

        #region delivery, numbers, transfer (IssueDelivery)

        /// <summary>Per commodity bought: the holding that delivery and transfer applications do not claim yet.</summary>
        [Protocol("enable_delivery_query", Market = M)]
        [Protocol("enable_transfer_query", Market = M)]
        public static object EnableQuery(Request r)
        {
            return Reply.List(r.Mine("IssueHold").Where(h => h["BS"] == "1").Select(h => h["COI"]).Distinct().Select(c =>
            {
                Row row = new Row();
                row["COI"] = c;
                row["EQ"] = EnableQty(r, c).ToString(CultureInfo.InvariantCulture);
                return row;
            }).ToList());
        }

        [Protocol("verifycode_apply", Market = M)]
        public static object VerifyCodeApply(Request r)
        {
            if (Commodity(r, r["COI"]) == null) return Fail(CommodityNotFound, "商品不存在");
            if (!T(r, "IssueWarehouse").Any(w => w["WI"] == r["WI"] && w["COI"] == r["COI"])) return Fail(WarehouseNotFound, "仓库不存在");
            T(r, "IssueVerifyCode").RemoveAll(v => v["U"] == r.UserId && v["COI"] == r["COI"] && v["WI"] == r["WI"]);
            Row code = new Row();
            code["U"] = r.UserId;
            code["COI"] = r["COI"];
            code["WI"] = r["WI"];
            code["V"] = Firm(r)["VC"];
            T(r, "IssueVerifyCode").Add(code);
            return Reply.Ok();
        }

        [Protocol("delivery_fund_apply", Market = M)]
        public static object DeliveryFundApply(Request r)
        {
            return Amount(r, "DQ", 1, "交收数量必须大于0且不超过可交收数量");
        }

        [Protocol("delivery_apply", Market = M)]
        public static object DeliveryApply(Request r)
        {
            if (Commodity(r, r["COI"]) == null) return Fail(CommodityNotFound, "商品不存在");
            Row code = T(r, "IssueVerifyCode").FirstOrDefault(v => v["U"] == r.UserId && v["COI"] == r["COI"] && v["WI"] == r["WI"]);
            if (code == null || r["V"] == "" || code["V"] != r["V"]) return Fail(VerifyCodeWrong, "验证码错误");
            long qty = r.Long("DQ");
            if (qty <= 0 || qty > EnableQty(r, r["COI"])) return Fail(QtyWrong, "交收数量必须大于0且不超过可交收数量");
            T(r, "IssueVerifyCode").Remove(code);
            Row apply = New(r, "IssueDelivery", "DAI");
            apply["COI"] = r["COI"];
            apply["WI"] = r["WI"];
            apply["DQ"] = qty.ToString();
            apply["DD"] = r["DD"];
            apply["STA"] = "1";
            apply["SN"] = "1";
            apply["EN"] = qty.ToString();
            apply["N"] = "";
            return Reply.Ok();
        }

        [Protocol("delivery_query", Market = M)]
        public static object DeliveryQuery(Request r)
        {
            return Reply.Pick(r.Mine("IssueDelivery"), "DAI", "COI", "WI", "DQ", "DD", "STA");
        }

        [Protocol("delivery_revoke", Market = M)]
        public static object DeliveryRevoke(Request r)
        {
            return SetState(r, "IssueDelivery", "DAI", "3", DeliveryNotFound, "交收申请不存在或当前状态不允许撤销");
        }

        [Protocol("delivery_sure", Market = M)]
        public static object DeliverySure(Request r)
        {
            return SetState(r, "IssueDelivery", "DAI", "2", DeliveryNotFound, "交收申请不存在或当前状态不允许确认");
        }

        [Protocol("get_interval_num", Market = M)]
        public static object GetIntervalNum(Request r)
        {
            Row apply = r.Mine("IssueDelivery").FirstOrDefault(d => d["DAI"] == r["DAI"]);
            if (apply == null) return Fail(DeliveryNotFound, "交收申请不存在");
            return Reply.Ok(Reply.Tag("SN", apply["SN"]), Reply.Tag("EN", apply["EN"]));
        }

        /// <summary>The numbers of SN..EN inside the application's interval that are not selected yet, "1,2,3".</summary>
        [Protocol("get_labelled", Market = M)]
        public static object GetLabelled(Request r)
        {
            Row apply = r.Mine("IssueDelivery").FirstOrDefault(d => d["DAI"] == r["DAI"] && (r["WI"] == "" || d["WI"] == r["WI"]));
            if (apply == null) return Fail(DeliveryNotFound, "交收申请不存在");
            long start = r.Long("SN"), end = r.Long("EN");
            if (start > end || start < apply.Double("SN") || end > apply.Double("EN")) return Fail(NumberWrong, "选号区间错误");
            List<string> selected = Selected(apply);
            string free = string.Join(",", Enumerable.Range((int)start, (int)(end - start + 1)).Select(n => n.ToString()).Where(n => !selected.Contains(n)));
            return Reply.Ok(Reply.Tag("LN", free));
        }

        [Protocol("submit_num", Market = M)]
        public static object SubmitNum(Request r)
        {
            Row apply = r.Mine("IssueDelivery").FirstOrDefault(d => d["DAI"] == r["DAI"] && d["STA"] == "1");
            if (apply == null) return Fail(DeliveryNotFound, "交收申请不存在或当前状态不允许选号");
            long number = r.Long("N");
            if (number < apply.Double("SN") || number > apply.Double("EN") || Selected(apply).Contains(r["N"])) return Fail(NumberWrong, "选号错误");
            apply["N"] = apply["N"] == "" ? r["N"] : apply["N"] + "," + r["N"];
            return Reply.Ok();
        }

        [Protocol("getselectnum_query", Market = M)]
        public static object GetSelectNum(Request r)
        {
            Row apply = r.Mine("IssueDelivery").FirstOrDefault(d => d["DAI"] == r["DAI"]);
            if (apply == null) return Fail(DeliveryNotFound, "交收申请不存在");
            return Reply.Ok(Reply.Tag("N", apply["N"]));
        }

        [Protocol("transfer_fund_apply", Market = M)]
        public static object TransferFundApply(Request r)
        {
            return Amount(r, "TQ", 0.001, "过户数量必须大于0且不超过可过户数量");
        }

        [Protocol("transfer_apply", Market = M)]
        public static object TransferApply(Request r)
        {
            if (Commodity(r, r["COI"]) == null) return Fail(CommodityNotFound, "商品不存在");
            if (r["ABI"] == r.UserId || !r.State.Users.Any(u => u["U"] == r["ABI"] || u["FIRMID"] == r["ABI"])) return Fail(AcceptorNotFound, "受让方不存在");
            long qty = r.Long("TQ");
            if (qty <= 0 || qty > EnableQty(r, r["COI"])) return Fail(QtyWrong, "过户数量必须大于0且不超过可过户数量");
            Row apply = New(r, "IssueTransfer", "TAI");
            apply["COI"] = r["COI"];
            apply["TQ"] = qty.ToString();
            apply["ABT"] = r["ABT"];
            apply["ABI"] = r["ABI"];
            apply["STA"] = "1";
            return Reply.Ok();
        }

        [Protocol("transfer_query", Market = M)]
        public static object TransferQuery(Request r)
        {
            return Reply.Pick(r.Mine("IssueTransfer"), "TAI", "COI", "TQ", "ABT", "ABI", "STA");
        }

        [Protocol("transfer_revoke", Market = M)]
        public static object TransferRevoke(Request r)
        {
            return SetState(r, "IssueTransfer", "TAI", "3", TransferNotFound, "过户申请不存在或当前状态不允许撤销");
        }

        [Protocol("transfer_sure", Market = M)]
        public static object TransferSure(Request r)
        {
            return SetState(r, "IssueTransfer", "TAI", "2", TransferNotFound, "过户申请不存在或当前状态不允许确认");
        }

        #endregion

        private static List<Row> T(Request r, string table)
        {
            return r.State.Table(table);
        }

        private static Row New(Request r, string table, string idColumn)
        {
            Row row = new Row();
            row[idColumn] = r.State.NextId(table).ToString();
            row["U"] = r.UserId;
            T(r, table).Add(row);
            return row;
        }

        private static XElement Fail(long code, string message)
        {
            return Reply.Error(code, message);
        }

        private static object SetState(Request r, string table, string idColumn, string state, long code, string message)
        {
            Row apply = r.Mine(table).FirstOrDefault(a => a[idColumn] == r[idColumn] && a["STA"] == "1");
            if (apply == null) return Fail(code, message);
            apply["STA"] = state;
            return Reply.Ok();
        }

        /// <summary>MQ: what the plan (its id in planColumn) has left and the usable funds pay for.</summary>
        private static object PlanMaxQty(Request r, string planTable, string planColumn)
        {
            Row plan = T(r, planTable).FirstOrDefault(p => p[planColumn] == r[planColumn]);
            if (plan == null) return Fail(PlanNotFound, "发行方案不存在");
            return Reply.Ok(Reply.Tag("MQ", MaxQty(r, plan)));
        }

        /// <summary>Subscribes qtyTag of the plan and freezes its funds: a new application (STA 1) of the user in applyTable,
        /// numbered PI. With sameCommodity the plan must be of the request's COI.</summary>
        private static object PlanApply(Request r, string planTable, string planColumn, bool sameCommodity, string applyTable, string qtyTag)
        {
            Row plan = T(r, planTable).FirstOrDefault(p => p[planColumn] == r[planColumn] && (!sameCommodity || p["COI"] == r["COI"]));
            if (plan == null) return Fail(PlanNotFound, "发行方案不存在");
            long qty = r.Long(qtyTag);
            if (qty <= 0 || qty > MaxQty(r, plan)) return Fail(QtyWrong, "申购数量必须大于0且不超过最大可申购数量");
            plan["PQ"] = (plan.Double("PQ") - qty).ToString(CultureInfo.InvariantCulture);
            Move(Firm(r), qty * plan.Double("P"));
            Row apply = New(r, applyTable, "PI");
            apply[planColumn] = r[planColumn];
            apply["COI"] = plan["COI"];
            apply[qtyTag] = qty.ToString();
            apply["STA"] = "1";
            return Reply.Ok();
        }

        /// <summary>Revokes (STA 2) the user's open application PI: the quantity goes back to the plan, the funds are released.</summary>
        private static object PlanRevoke(Request r, string applyTable, string qtyColumn, string planTable, string planColumn)
        {
            Row apply = r.Mine(applyTable).FirstOrDefault(a => a["PI"] == r["PI"] && a["STA"] == "1");
            if (apply == null) return Fail(PurchaseNotFound, "申购记录不存在或不可撤销");
            Row plan = T(r, planTable).First(p => p[planColumn] == apply[planColumn]);
            plan["PQ"] = (plan.Double("PQ") + apply.Double(qtyColumn)).ToString(CultureInfo.InvariantCulture);
            Move(Firm(r), -apply.Double(qtyColumn) * plan.Double("P"));
            apply["STA"] = "2";
            return Reply.Ok();
        }

        /// <summary>AMT: the quantity qtyTag (within the enabled holding of COI) at the commodity's price, times rate.</summary>
        private static object Amount(Request r, string qtyTag, double rate, string qtyWrong)
        {
            Row commodity = Commodity(r, r["COI"]);
            if (commodity == null) return Fail(CommodityNotFound, "商品不存在");
            long qty = r.Long(qtyTag);
            if (qty <= 0 || qty > EnableQty(r, r["COI"])) return Fail(QtyWrong, qtyWrong);
            return Reply.Ok(Reply.Tag("AMT", (qty * commodity.Double("P") * rate).ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>Per commodity and side: the summed quantity (qtyColumn) and AP, its average price (priceColumn).</summary>
        private static List<Row> Sums(IEnumerable<Row> rows, string qtyColumn, string priceColumn)
        {
            return rows.GroupBy(x => x["COI"] + "|" + x["BS"]).Select(g =>
            {
                double qty = g.Sum(x => x.Double(qtyColumn));
                Row sum = new Row();
                sum["COI"] = g.First()["COI"];
                sum["BS"] = g.First()["BS"];
                sum[qtyColumn] = qty.ToString(CultureInfo.InvariantCulture);
                sum["AP"] = (qty == 0 ? 0 : g.Sum(x => x.Double(qtyColumn) * x.Double(priceColumn)) / qty).ToString("0.##", CultureInfo.InvariantCulture);
                return sum;
            }).ToList();
        }

        private static Row Commodity(Request r, string commodityId)
        {
            return T(r, "IssueCommodity").FirstOrDefault(c => c["COI"] == commodityId && commodityId != "");
        }

        /// <summary>The user's IssueFirm row (created with zero funds when the seed has none).</summary>
        private static Row Firm(Request r)
        {
            Row firm = r.Mine("IssueFirm").FirstOrDefault();
            if (firm == null)
            {
                firm = new Row();
                firm["U"] = r.UserId;
                firm["FI"] = r.Session.User["FIRMID"];
                firm["FN"] = r.Session.User["NAME"];
                firm["BAL"] = firm["UF"] = firm["FF"] = "0";
                T(r, "IssueFirm").Add(firm);
            }
            return firm;
        }

        /// <summary>Freezes (amount &gt; 0) or releases (amount &lt; 0) usable funds.</summary>
        private static void Move(Row firm, double amount)
        {
            firm["UF"] = (firm.Double("UF") - amount).ToString(CultureInfo.InvariantCulture);
            firm["FF"] = (firm.Double("FF") + amount).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>What the plan has left, limited by what the usable funds pay for.</summary>
        private static long MaxQty(Request r, Row plan)
        {
            return (long)Math.Max(0, Math.Min(plan.Double("PQ"), Math.Floor(Firm(r).Double("UF") / plan.Double("P"))));
        }

        private static long AssignLeft(Request r, Row assign)
        {
            return (long)Math.Max(0, Math.Min(assign.Double("MQ") - assign.Double("AQ"), Math.Floor(Firm(r).Double("UF") / assign.Double("P"))));
        }

        private static double HeldQty(Request r, string commodityId)
        {
            return r.Mine("IssueHold").Where(h => h["COI"] == commodityId && h["BS"] == "1").Sum(h => h.Double("HQ"));
        }

        private static double OpenSellQty(Request r, string commodityId)
        {
            return r.Mine("IssueOrder").Where(o => o["COI"] == commodityId && o["BS"] == "2" && (o["OS"] == "1" || o["OS"] == "2")).Sum(o => o.Double("BQ"));
        }

        /// <summary>Bought holding less what delivery and transfer applications (not revoked) already claim.</summary>
        private static double EnableQty(Request r, string commodityId)
        {
            return HeldQty(r, commodityId)
                - r.Mine("IssueDelivery").Where(d => d["COI"] == commodityId && d["STA"] != "3").Sum(d => d.Double("DQ"))
                - r.Mine("IssueTransfer").Where(t => t["COI"] == commodityId && t["STA"] != "3").Sum(t => t.Double("TQ"));
        }

        private static List<string> Selected(Row apply)
        {
            return apply["N"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private static string NextUT(Request r)
        {
            return r.State.NextId("IssueUT").ToString();
        }

        /// <summary>The newest update time of the user's orders and holdings (0 when none).</summary>
        private static string LastUT(Request r)
        {
            return r.Mine("IssueOrder").Concat(r.Mine("IssueHold")).Select(x => x.Double("UT")).DefaultIfEmpty(0).Max().ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The rows changed after the request's UT (all rows when UT is empty or negative), with the newest UT.</summary>
        private static object Changed(Request r, IEnumerable<Row> rows, params string[] columns)
        {
            long since = r.Long("UT");
            return Reply.List(rows.Where(x => x.Double("UT") > since).Select(x => x.Pick(columns)).ToList(), Reply.Tag("UT", LastUT(r)));
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
