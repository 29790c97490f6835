// STAND-IN answers for the sale (发售) protocols of SaleProtocolZenvovelVO (see Server.cs).
// Market "sale": the SaleService channels (SaleTrader, SalePurchase, SaleDelivery) post to
// http://127.0.0.1:port/sale/ , so these handlers do not clash with the same protocol names of other markets.
// Tables (seed: data/sale.xml), columns named by wire tag:
//   SaleCommodity     COI CON CS CTS B S LT              (commodity and its quote)
//   SaleFirm          U FI FN ST BAL UF FF               (firm and funds of the user)
//   SaleSys           SS TD                              (system status, trade day)
//   SaleOrder         ON U OT OS BS COI OP OQ BQ WDT OTY PN UT  (OS 1 已委托, 3 全部成交, 5 已撤单)
//   SaleTrade         TN U ON TT BS COI TP TQ TRP CPL CAT TF ACF TRT
//   SaleHold          U COI BS HQ AH FQ UT               (holding summary; FQ = frozen by delivery/transfer)
//   SaleHoldDetail    HN U COI BS HQ HP OT UT
//   SalePending       PN U COI BS P Q                    (pending-order book; an order with PN trades against it)
//   SaleCondOrder     ORDER_NO U CUSTOMER_ID COMMODITY_ID BUY_SELL PRICE QTY CONPRICE CONTYPE ORDER_S UT
//                     (ORDER_S 1 未触发, 3 已撤销)
//   SaleSellCommodity COI CON Q;  SaleHisPrice COI T P
//   SalePlan          TPI COI P Q SQ                     (sale/trust plans; SQ = quantity subscribed)
//   SalePurchase      PI U TPI COI IQ S;  SalePurchaseTrade PI U COI TQ TP
//   SaleResalePlan    IPI COI P Q SQ;  SaleResaleApply PI U IPI COI AQ S;  SaleResaleTrade PI U COI TQ TP
//   SaleRatioAssign   AI U COI AQ SQ P                   (AQ = quota, SQ = confirmed);  SaleRadioTrade AI U COI TQ TP
//   SaleSpecOrder     AI U COI Q P S;  SaleSpecTrade AI U COI TQ TP
//   SaleWarehouse     WI WN COI;  SaleVerifyCode U COI WI V;  SaleNumber WI COI N DAI (DAI "" = free)
//   SaleDelivery      DAI U COI WI DQ DD S N;  SaleTransfer TAI U COI TQ ABT ABI S;  SaleBill BI U COI WI Q
//   SaleTrustApply    AI U TPI BI WI AQ S;  SaleTimeNum SI NUM (the number systime_query gave the session)
//   S of applications: 1 申请, 2 已确认, 3 已撤销.
// Update times (UT) are numbers from the sequence "SaleUT"; a query returns the rows changed after the UT it sends.
// Refusals use the codes of the Sale block in 003_SYSCommon/Config/ErrorCode.xml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Crypt.Util;

namespace TradeServer.Protocols
{
    /// <summary>Stand-in answers for the sale protocols.</summary>
    public static class Sale
    {
        private const string M = "sale";
        private const long NotFound = -998390000001;
        private const long QtyZero = -998390000002;
        private const long QtyTooLarge = -998390000003;
        private const long VerifyWrong = -998390000004;
        private const long StateWrong = -998390000005;
        /// <summary>Largest quantity of one order or conditional order.</summary>
        private const long MaxOrderQty = 10000;

        private static readonly Random random = new Random();

        private static string Num(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private static string Tick(Request r)
        {
            return r.State.NextId("SaleUT").ToString();
        }

        private static Row Find(Request r, string table, string column, string value, bool own = true)
        {
            return r.State.Table(table).FirstOrDefault(row => value != "" && row[column] == value && (!own || row["U"] == r.UserId));
        }

        private static void Add(Row row, string column, double delta)
        {
            row[column] = Num(row.Double(column) + delta);
        }

        /// <summary>Null when 0 &lt; qty &lt;= max, else the refusal.</summary>
        private static XElement CheckQty(long qty, long max)
        {
            if (qty <= 0) return Reply.Error(QtyZero, "数量必须大于零");
            if (qty > max) return Reply.Error(QtyTooLarge, "数量超过可用数量");
            return null;
        }

        private static Row NewRow(Request r, string table, params string[] pairs)
        {
            Row row = new Row();
            for (int i = 0; i + 1 < pairs.Length; i += 2) row[pairs[i]] = pairs[i + 1];
            r.State.Table(table).Add(row);
            return row;
        }

        /// <summary>Rows changed after the request's UT, with the newest UT in RESULT.</summary>
        private static object Changed(Request r, IEnumerable<Row> rows)
        {
            List<Row> all = rows.ToList();
            long since = r.Long("UT");
            long newest = all.Select(row => row.Long("UT")).DefaultIfEmpty(since).Max();
            return Reply.List(all.Where(row => row.Long("UT") > since), Reply.Tag("UT", Math.Max(newest, since)));
        }

        // ---------------------------------------------------------------- commodities, quotes, system

        [Protocol("commodity_query", Market = M)]
        public static object CommodityQuery(Request r)
        {
            return Reply.List(r.State.Table("SaleCommodity").Where(c => r.Matches(c, "COI")));
        }

        [Protocol("commdata_query", Market = M)]
        public static object CommDataQuery(Request r)
        {
            return Reply.Pick(r.State.Table("SaleCommodity").Where(c => r.Matches(c, "COI")), "COI", "B", "S", "LT");
        }

        [Protocol("sellcommodity_query", Market = M, NoSession = true)]
        public static object SellCommodityQuery(Request r)
        {
            List<Row> all = r.State.Table("SaleSellCommodity");
            return Reply.List(all.Skip((int)Math.Min(Math.Max(r.Long("CNT"), 0), all.Count)), Reply.Tag("CNT", all.Count));
        }

        [Protocol("commodity_hisprice_query", Market = M, NoSession = true)]
        public static object HisPriceQuery(Request r)
        {
            // BF 1: from SD forward (oldest first); otherwise: up to SD backward (newest first).
            IEnumerable<Row> rows = r.State.Table("SaleHisPrice").Where(p => p["COI"] == r["COI"]);
            rows = r.Long("BF") == 1
                ? rows.Where(p => string.CompareOrdinal(p["T"], r["SD"]) >= 0).OrderBy(p => p["T"], StringComparer.Ordinal)
                : rows.Where(p => r["SD"] == "" || string.CompareOrdinal(p["T"], r["SD"]) <= 0).OrderByDescending(p => p["T"], StringComparer.Ordinal);
            return Reply.List(r.Long("CNT") > 0 ? rows.Take((int)r.Long("CNT")) : rows);
        }

        [Protocol("pendingorder_query", Market = M, NoSession = true)]
        public static object PendingQuery(Request r)
        {
            // SN..EN are 1-based positions in the book of the commodity (and side, when BS is sent).
            List<Row> book = r.State.Table("SalePending")
                .Where(p => p["COI"] == r["COI"] && (r.Long("BS") == 0 || p["BS"] == r["BS"])).OrderBy(p => p.Long("PN")).ToList();
            long start = Math.Max(r.Long("SN"), 1);
            long end = r.Long("EN") > 0 ? r.Long("EN") : book.Count;
            IEnumerable<Row> page = book.Skip((int)start - 1).Take((int)Math.Max(end - start + 1, 0)).Select(p => p.Pick("PN", "COI", "BS", "P", "Q"));
            return Reply.List(page, Reply.Tag("TTLREC", book.Count));
        }

        [Protocol("sysstatus_query", Market = M)]
        public static object SysStatus(Request r)
        {
            Row sys = r.State.Table("SaleSys").FirstOrDefault() ?? new Row();
            return Reply.Fields(sys, "SS", "TD");
        }

        [Protocol("systime_query", Market = M)]
        public static object SysTime(Request r)
        {
            // EC, when sent, must be the DES text of the NUM this session got last (SYSCommon NumberEncrypt).
            Row num = r.State.Table("SaleTimeNum").FirstOrDefault(n => n["SI"] == r["SI"]);
            if (r["EC"] != "" && (num == null || DESCrypt.Encrypt(num["NUM"]) != r["EC"]))
            {
                return Reply.Error(VerifyWrong, "校验码错误");
            }
            if (num == null) num = NewRow(r, "SaleTimeNum", "SI", r["SI"]);
            num["NUM"] = random.Next(1, 1000000).ToString();
            return Reply.Ok(Reply.Tag("NUM", num["NUM"]), Reply.Tag("CT", Now()));
        }

        [Protocol("firm_info", Market = M)]
        public static object FirmInfo(Request r)
        {
            return Firm(r, "FI", "FN", "ST");
        }

        [Protocol("firmsum_info", Market = M)]
        public static object FirmSumInfo(Request r)
        {
            return Firm(r, "FI", "BAL", "UF", "FF");
        }

        /// <summary>The columns of the user's SaleFirm row, or the refusal when there is none.</summary>
        private static object Firm(Request r, params string[] columns)
        {
            Row firm = r.Mine("SaleFirm").FirstOrDefault();
            if (firm == null) return Reply.Error(NotFound, "交易商不存在");
            return Reply.Fields(firm, columns);
        }

        // ---------------------------------------------------------------- orders, trades, holdings

        private static Row Hold(Request r, string user, string commodity)
        {
            return r.State.Table("SaleHold").FirstOrDefault(h => h["U"] == user && h["COI"] == commodity);
        }

        private static long Enable(Row hold)
        {
            return hold == null ? 0 : hold.Long("HQ") - hold.Long("FQ");
        }

        [Protocol("order_buysell_qty_query", Market = M)]
        public static object OrderBuySellQty(Request r)
        {
            if (Find(r, "SaleCommodity", "COI", r["COI"], false) == null) return Reply.Error(NotFound, "商品不存在");
            long qty;
            if (r.Long("BS") == 2)
            {
                qty = Enable(Hold(r, r.UserId, r["COI"]));
            }
            else
            {
                Row firm = r.Mine("SaleFirm").FirstOrDefault();
                qty = r.Double("P") <= 0 || firm == null ? 0 : Math.Min((long)(firm.Double("UF") / r.Double("P")), MaxOrderQty);
            }
            return Reply.Ok(Reply.Tag("Q", qty));
        }

        [Protocol("orders", Market = M)]
        public static object Order(Request r)
        {
            Row commodity = Find(r, "SaleCommodity", "COI", r["COI"], false);
            if (commodity == null) return Reply.Error(NotFound, "商品不存在");
            long qty = r.Long("OQ");
            Row pending = null;
            if (r["PN"] != "")
            {
                pending = Find(r, "SalePending", "PN", r["PN"], false);
                if (pending == null || pending["COI"] != r["COI"] || pending["BS"] == r["BS"]) return Reply.Error(NotFound, "挂单不存在");
            }
            Row hold = Hold(r, r.UserId, r["COI"]);
            long max = pending != null ? pending.Long("Q") : MaxOrderQty;
            if (pending != null && r.Long("BS") == 2) max = Math.Min(max, Enable(hold));
            XElement refused = CheckQty(qty, max);
            if (refused != null) return refused;
            string time = Now();
            Row order = NewRow(r, "SaleOrder", "ON", r.State.NextId("SaleOrder").ToString(), "U", r.UserId, "OT", time, "OS", "1",
                "BS", r["BS"], "COI", r["COI"], "OP", r["OP"], "OQ", qty.ToString(), "BQ", qty.ToString(), "WDT", "",
                "OTY", r["OTY"], "PN", r["PN"], "UT", Tick(r));
            if (pending != null)
            {
                // Against a pending order the order trades at once, at the pending price.
                Add(pending, "Q", -qty);
                if (pending.Long("Q") == 0) r.State.Table("SalePending").Remove(pending);
                order["OS"] = "3";
                order["BQ"] = "0";
                NewRow(r, "SaleTrade", "TN", r.State.NextId("SaleTrade").ToString(), "U", r.UserId, "ON", order["ON"], "TT", time,
                    "BS", r["BS"], "COI", r["COI"], "TP", pending["P"], "TQ", qty.ToString(), "TRP", "0", "CPL", "0", "CAT", "0",
                    "TF", Num(qty * pending.Double("P") * 0.001), "ACF", "0", "TRT", "1");
                if (hold == null) hold = NewRow(r, "SaleHold", "U", r.UserId, "COI", r["COI"], "BS", "1", "HQ", "0", "AH", pending["P"], "FQ", "0");
                Add(hold, "HQ", r.Long("BS") == 2 ? -qty : qty);
                hold["UT"] = Tick(r);
                if (r.Long("BS") != 2)
                {
                    NewRow(r, "SaleHoldDetail", "HN", r.State.NextId("SaleHoldDetail").ToString(), "U", r.UserId, "COI", r["COI"],
                        "BS", "1", "HQ", qty.ToString(), "HP", pending["P"], "OT", time, "UT", Tick(r));
                }
            }
            return Reply.Ok(Reply.Tag("ON", order["ON"]), Reply.Tag("OT", time));
        }

        [Protocol("order_wd", Market = M)]
        public static object OrderWithdraw(Request r)
        {
            Row order = Find(r, "SaleOrder", "ON", r["ON"]);
            if (order == null) return Reply.Error(NotFound, "委托不存在");
            if (order["OS"] != "1" && order["OS"] != "2") return Reply.Error(StateWrong, "委托已成交或已撤单");
            order["OS"] = "5";
            order["WDT"] = Now();
            order["UT"] = Tick(r);
            return Reply.Ok();
        }

        [Protocol("my_order_query", Market = M)]
        public static object OrderQuery(Request r)
        {
            return Changed(r, r.Mine("SaleOrder").Select(o => o.Pick("ON", "OT", "OS", "BS", "COI", "OP", "OQ", "BQ", "WDT", "UT")));
        }

        [Protocol("trade_query", Market = M)]
        public static object TradeQuery(Request r)
        {
            // The trades after LTI (at most RECCNT when > 0), newest first: the client takes the first as its next LTI.
            IEnumerable<Row> rows = r.Mine("SaleTrade").Where(t => t.Long("TN") > r.Long("LTI")).OrderBy(t => t.Long("TN"));
            if (r.Long("RECCNT") > 0) rows = rows.Take((int)r.Long("RECCNT"));
            return Reply.List(rows.Reverse());
        }

        [Protocol("tradesum_query", Market = M)]
        public static object TradeSum(Request r)
        {
            List<Row> sums = new List<Row>();
            foreach (IGrouping<string, Row> g in r.Mine("SaleTrade").GroupBy(t => t["COI"] + "/" + t["BS"]))
            {
                long qty = g.Sum(t => t.Long("TQ"));
                double amount = g.Sum(t => t.Long("TQ") * t.Double("TP"));
                Row sum = new Row();
                sum["COI"] = g.First()["COI"];
                sum["BS"] = g.First()["BS"];
                sum["TQ"] = qty.ToString();
                sum["TP"] = Num(qty == 0 ? 0 : Math.Round(amount / qty, 2));
                sums.Add(sum);
            }
            return Reply.List(sums);
        }

        [Protocol("hold_query", Market = M)]
        public static object HoldQuery(Request r)
        {
            return Changed(r, r.Mine("SaleHold").Where(h => r.Matches(h, "COI")).Select(h => h.Pick("COI", "BS", "HQ", "AH", "FQ", "UT")));
        }

        [Protocol("holddetail_query", Market = M)]
        public static object HoldDetailQuery(Request r)
        {
            return Changed(r, r.Mine("SaleHoldDetail").Where(h => r.Matches(h, "COI")).Select(h => h.Pick("HN", "COI", "BS", "HQ", "HP", "OT", "UT")));
        }

        // ---------------------------------------------------------------- conditional orders

        [Protocol("condition_order", Market = M)]
        public static object ConditionOrder(Request r)
        {
            if (Find(r, "SaleCommodity", "COI", r["COMMODITY_ID"], false) == null) return Reply.Error(NotFound, "商品不存在");
            XElement refused = CheckQty(r.Long("QTY"), MaxOrderQty);
            if (refused != null) return refused;
            NewRow(r, "SaleCondOrder", "ORDER_NO", r.State.NextId("SaleCondOrder").ToString(), "U", r.UserId, "CUSTOMER_ID", r["CUSTOMER_ID"],
                "COMMODITY_ID", r["COMMODITY_ID"], "BUY_SELL", r["BUY_SELL"], "PRICE", r["PRICE"], "QTY", r["QTY"],
                "CONPRICE", r["CONPRICE"], "CONTYPE", r["CONTYPE"], "ORDER_S", "1", "UT", Tick(r));
            return Reply.Ok();
        }

        [Protocol("condition_order_query", Market = M)]
        public static object ConditionOrderQuery(Request r)
        {
            // Numeric filters sent as 0 mean "any"; UT selects the orders changed after it; PAGENUM/RECCNT page.
            IEnumerable<Row> rows = r.Mine("SaleCondOrder").Where(c => r.Matches(c, "COMMODITY_ID", "ORDER_S", "CUSTOMER_ID")
                && (r.Long("BUY_SELL") == 0 || c["BUY_SELL"] == r["BUY_SELL"])
                && (r.Long("ORDER_NO") == 0 || c["ORDER_NO"] == r["ORDER_NO"])
                && c.Long("UT") > r.Long("UT"));
            rows = r["ISDESC"] == "1" ? rows.OrderByDescending(c => c.Long("ORDER_NO")) : rows.OrderBy(c => c.Long("ORDER_NO"));
            return Reply.Page(rows, r.Long("PAGENUM"), r.Long("RECCNT"), "TTLREC",
                "ORDER_NO", "COMMODITY_ID", "BUY_SELL", "PRICE", "QTY", "CONPRICE", "ORDER_S");
        }

        [Protocol("condition_revoke", Market = M)]
        public static object ConditionRevoke(Request r)
        {
            Row order = Find(r, "SaleCondOrder", "ORDER_NO", r["ORDER_NO"]);
            if (order == null) return Reply.Error(NotFound, "条件单不存在");
            if (order["ORDER_S"] != "1") return Reply.Error(StateWrong, "条件单已撤销");
            order["ORDER_S"] = "3";
            order["UT"] = Tick(r);
            return Reply.Ok();
        }

        // ---------------------------------------------------------------- purchase (发行申购), trust plans

        [Protocol("sale_commodity_query", Market = M)]
        public static object SaleCommodityQuery(Request r)
        {
            return Reply.List(r.State.Table("SalePlan"));
        }

        [Protocol("trustplan_query", Market = M)]
        public static object TrustPlanQuery(Request r)
        {
            return Reply.Pick(r.State.Table("SalePlan"), "TPI", "COI", "P", "Q");
        }

        [Protocol("purchase_maxqty_query", Market = M)]
        public static object PurchaseMaxQty(Request r)
        {
            return PlanMaxQty(r, "SalePlan", "TPI");
        }

        [Protocol("purchase", Market = M)]
        public static object Purchase(Request r)
        {
            return PlanApply(r, "SalePlan", "TPI", true, "SalePurchase", "IQ");
        }

        [Protocol("deletepurchase", Market = M)]
        public static object DeletePurchase(Request r)
        {
            return PlanRevoke(r, "SalePurchase", "IQ", "SalePlan", "TPI");
        }

        [Protocol("purchaseorder_query", Market = M)]
        public static object PurchaseOrderQuery(Request r)
        {
            return Reply.Pick(r.Mine("SalePurchase"), "PI", "TPI", "COI", "IQ", "S");
        }

        [Protocol("purchasetrade_query", Market = M)]
        public static object PurchaseTradeQuery(Request r)
        {
            return Reply.Pick(r.Mine("SalePurchaseTrade"), "PI", "COI", "TQ", "TP");
        }

        // ---------------------------------------------------------------- resale (二次发售)

        [Protocol("resale_commodity_query", Market = M)]
        public static object ResaleCommodityQuery(Request r)
        {
            return Reply.Pick(r.State.Table("SaleResalePlan"), "IPI", "COI", "P", "Q");
        }

        [Protocol("resale_purchase_maxqty_query", Market = M)]
        public static object ResaleMaxQty(Request r)
        {
            return PlanMaxQty(r, "SaleResalePlan", "IPI");
        }

        [Protocol("resale_apply", Market = M)]
        public static object ResaleApply(Request r)
        {
            return PlanApply(r, "SaleResalePlan", "IPI", false, "SaleResaleApply", "AQ");
        }

        [Protocol("resale_deletepurchase", Market = M)]
        public static object ResaleDelete(Request r)
        {
            return PlanRevoke(r, "SaleResaleApply", "AQ", "SaleResalePlan", "IPI");
        }

        [Protocol("resale_apply_query", Market = M)]
        public static object ResaleApplyQuery(Request r)
        {
            return Reply.Pick(r.Mine("SaleResaleApply"), "PI", "IPI", "COI", "AQ", "S");
        }

        [Protocol("resale_trade_query", Market = M)]
        public static object ResaleTradeQuery(Request r)
        {
            return Reply.Pick(r.Mine("SaleResaleTrade"), "PI", "COI", "TQ", "TP");
        }

        /// <summary>MQ: what the plan (its id in planColumn) has not sold yet.</summary>
        private static object PlanMaxQty(Request r, string planTable, string planColumn)
        {
            Row plan = Find(r, planTable, planColumn, r[planColumn], false);
            if (plan == null) return Reply.Error(NotFound, "发售计划不存在");
            return Reply.Ok(Reply.Tag("MQ", plan.Long("Q") - plan.Long("SQ")));
        }

        /// <summary>Subscribes qtyTag of the plan: a new application (S 1) of the user in applyTable, numbered PI.
        /// With sameCommodity the request's COI must be the plan's.</summary>
        private static object PlanApply(Request r, string planTable, string planColumn, bool sameCommodity, string applyTable, string qtyTag)
        {
            Row plan = Find(r, planTable, planColumn, r[planColumn], false);
            if (plan == null || (sameCommodity && plan["COI"] != r["COI"])) return Reply.Error(NotFound, "发售计划不存在");
            XElement refused = CheckQty(r.Long(qtyTag), plan.Long("Q") - plan.Long("SQ"));
            if (refused != null) return refused;
            Add(plan, "SQ", r.Long(qtyTag));
            NewRow(r, applyTable, "PI", r.State.NextId(applyTable).ToString(), "U", r.UserId, planColumn, r[planColumn], "COI", plan["COI"],
                qtyTag, r.Long(qtyTag).ToString(), "S", "1");
            return Reply.Ok();
        }

        /// <summary>Revokes (S 3) the user's open application PI and gives its quantity back to the plan.</summary>
        private static object PlanRevoke(Request r, string applyTable, string qtyColumn, string planTable, string planColumn)
        {
            Row apply = Find(r, applyTable, "PI", r["PI"]);
            if (apply == null) return Reply.Error(NotFound, "申购单不存在");
            if (apply["S"] != "1") return Reply.Error(StateWrong, "申购单已撤销");
            apply["S"] = "3";
            Row plan = Find(r, planTable, planColumn, apply[planColumn], false);
            if (plan != null) Add(plan, "SQ", -apply.Long(qtyColumn));
            return Reply.Ok();
        }

        // ---------------------------------------------------------------- ratio and special assignment (配售)

        [Protocol("ratioassign_query", Market = M)]
        public static object RatioAssignQuery(Request r)
        {
            return Reply.Pick(r.Mine("SaleRatioAssign"), "AI", "COI", "AQ", "SQ", "P");
        }

        [Protocol("ratioassign_maxqty_query", Market = M)]
        public static object RatioAssignMaxQty(Request r)
        {
            Row assign = Find(r, "SaleRatioAssign", "AI", r["AI"]);
            if (assign == null) return Reply.Error(NotFound, "配售记录不存在");
            return Reply.Ok(Reply.Tag("MQ", assign.Long("AQ") - assign.Long("SQ")));
        }

        [Protocol("ratioassign_sure", Market = M)]
        public static object RatioAssignSure(Request r)
        {
            Row assign = Find(r, "SaleRatioAssign", "AI", r["AI"]);
            if (assign == null) return Reply.Error(NotFound, "配售记录不存在");
            XElement refused = CheckQty(r.Long("AQ"), assign.Long("AQ") - assign.Long("SQ"));
            if (refused != null) return refused;
            Add(assign, "SQ", r.Long("AQ"));
            NewRow(r, "SaleRadioTrade", "AI", assign["AI"], "U", r.UserId, "COI", assign["COI"], "TQ", r.Long("AQ").ToString(), "TP", assign["P"]);
            return Reply.Ok();
        }

        [Protocol("radiotrade_query", Market = M)]
        public static object RadioTradeQuery(Request r)
        {
            return Reply.Pick(r.Mine("SaleRadioTrade"), "AI", "COI", "TQ", "TP");
        }

        [Protocol("specassign_order_query", Market = M)]
        public static object SpecAssignOrderQuery(Request r)
        {
            return Reply.Pick(r.Mine("SaleSpecOrder"), "AI", "COI", "Q", "P", "S");
        }

        [Protocol("specassign_trade_query", Market = M)]
        public static object SpecAssignTradeQuery(Request r)
        {
            return Reply.Pick(r.Mine("SaleSpecTrade"), "AI", "COI", "TQ", "TP");
        }

        // ---------------------------------------------------------------- warehouses, delivery (交收), select numbers

        [Protocol("warehouse_query", Market = M)]
        [Protocol("commodity_warehouse_query", Market = M)]
        public static object WarehouseQuery(Request r)
        {
            return Reply.List(r.State.Table("SaleWarehouse").Where(w => r.Matches(w, "COI")));
        }

        private static bool WarehouseHolds(Request r, string warehouse, string commodity)
        {
            return r.State.Table("SaleWarehouse").Any(w => w["WI"] == warehouse && w["COI"] == commodity);
        }

        [Protocol("verifycode_apply", Market = M)]
        public static object VerifyCodeApply(Request r)
        {
            if (!WarehouseHolds(r, r["WI"], r["COI"])) return Reply.Error(NotFound, "仓库不存在");
            Row code = r.Mine("SaleVerifyCode").FirstOrDefault(v => v["COI"] == r["COI"] && v["WI"] == r["WI"])
                ?? NewRow(r, "SaleVerifyCode", "U", r.UserId, "COI", r["COI"], "WI", r["WI"]);
            code["V"] = random.Next(100000, 1000000).ToString();
            return Reply.Ok(Reply.Tag("V", code["V"]));
        }

        /// <summary>Holding not frozen by delivery or transfer applications, per commodity.</summary>
        [Protocol("enable_delivery_query", Market = M)]
        [Protocol("enable_transfer_query", Market = M)]
        public static object EnableQuery(Request r)
        {
            return Reply.List(r.Mine("SaleHold").Select(h =>
            {
                Row row = new Row();
                row["COI"] = h["COI"];
                row["EQ"] = Enable(h).ToString();
                return row;
            }));
        }

        [Protocol("delivery_fund_apply", Market = M)]
        public static object DeliveryFund(Request r)
        {
            Row commodity = Find(r, "SaleCommodity", "COI", r["COI"], false);
            if (commodity == null || !WarehouseHolds(r, r["WI"], r["COI"])) return Reply.Error(NotFound, "商品或仓库不存在");
            XElement refused = CheckQty(r.Long("DQ"), Enable(Hold(r, r.UserId, r["COI"])));
            if (refused != null) return refused;
            return Reply.Ok(Reply.Tag("DF", Num(r.Long("DQ") * commodity.Double("LT"))));
        }

        [Protocol("delivery_apply", Market = M)]
        public static object DeliveryApply(Request r)
        {
            if (!WarehouseHolds(r, r["WI"], r["COI"])) return Reply.Error(NotFound, "商品或仓库不存在");
            Row hold = Hold(r, r.UserId, r["COI"]);
            XElement refused = CheckQty(r.Long("DQ"), Enable(hold));
            if (refused != null) return refused;
            Row code = r.Mine("SaleVerifyCode").FirstOrDefault(v => v["COI"] == r["COI"] && v["WI"] == r["WI"]);
            if (code == null || code["V"] != r["V"]) return Reply.Error(VerifyWrong, "验证码错误");
            r.State.Table("SaleVerifyCode").Remove(code);
            Add(hold, "FQ", r.Long("DQ"));
            hold["UT"] = Tick(r);
            NewRow(r, "SaleDelivery", "DAI", r.State.NextId("SaleDelivery").ToString(), "U", r.UserId, "COI", r["COI"], "WI", r["WI"],
                "DQ", r.Long("DQ").ToString(), "DD", r["DD"], "S", "1", "N", "");
            return Reply.Ok();
        }

        [Protocol("delivery_query", Market = M)]
        public static object DeliveryQuery(Request r)
        {
            return Reply.Pick(r.Mine("SaleDelivery"), "DAI", "COI", "WI", "DQ", "DD", "S");
        }

        /// <summary>An open (S 1) application of the user, or the refusal.</summary>
        private static XElement OpenApply(Request r, string table, string column, out Row apply)
        {
            apply = Find(r, table, column, r[column]);
            if (apply == null) return Reply.Error(NotFound, "申请不存在");
            if (apply["S"] != "1") return Reply.Error(StateWrong, "申请已确认或已撤销");
            return null;
        }

        /// <summary>Closes an open application of the user: confirmed (S 2), its frozen quantity leaves the holding;
        /// revoked (S 3), the quantity is free again. Null when done, else the refusal.</summary>
        private static XElement Close(Request r, string table, string column, string qtyColumn, bool sure, out Row apply)
        {
            XElement refused = OpenApply(r, table, column, out apply);
            if (refused != null) return refused;
            apply["S"] = sure ? "2" : "3";
            Row hold = Hold(r, apply["U"], apply["COI"]);
            if (hold == null) return null;
            Add(hold, "FQ", -apply.Long(qtyColumn));
            if (sure) Add(hold, "HQ", -apply.Long(qtyColumn));
            hold["UT"] = Tick(r);
            return null;
        }

        [Protocol("delivery_revoke", Market = M)]
        public static object DeliveryRevoke(Request r)
        {
            Row apply;
            XElement refused = Close(r, "SaleDelivery", "DAI", "DQ", false, out apply);
            if (refused != null) return refused;
            foreach (Row number in r.State.Table("SaleNumber").Where(n => n["DAI"] == apply["DAI"])) number["DAI"] = "";
            return Reply.Ok();
        }

        [Protocol("delivery_sure", Market = M)]
        public static object DeliverySure(Request r)
        {
            Row apply;
            return Close(r, "SaleDelivery", "DAI", "DQ", true, out apply) ?? Reply.Ok();
        }

        /// <summary>The numbers of the warehouse and commodity of the user's delivery application DAI.</summary>
        private static IEnumerable<Row> Numbers(Request r, Row apply)
        {
            return r.State.Table("SaleNumber").Where(n => n["WI"] == apply["WI"] && n["COI"] == apply["COI"]).OrderBy(n => n.Long("N"));
        }

        [Protocol("get_interval_num", Market = M)]
        public static object IntervalNum(Request r)
        {
            Row apply = Find(r, "SaleDelivery", "DAI", r["DAI"]);
            if (apply == null) return Reply.Error(NotFound, "申请不存在");
            List<Row> numbers = Numbers(r, apply).ToList();
            return Reply.Ok(Reply.Tag("SN", numbers.Select(n => n["N"]).FirstOrDefault()), Reply.Tag("EN", numbers.Select(n => n["N"]).LastOrDefault()));
        }

        [Protocol("get_labelled", Market = M)]
        public static object Labelled(Request r)
        {
            Row apply = Find(r, "SaleDelivery", "DAI", r["DAI"]);
            if (apply == null || (r["WI"] != "" && r["WI"] != apply["WI"])) return Reply.Error(NotFound, "申请不存在");
            long start = r["SN"] == "" ? long.MinValue : r.Long("SN");
            long end = r["EN"] == "" ? long.MaxValue : r.Long("EN");
            return Reply.Pick(Numbers(r, apply).Where(n => n["DAI"] == "" && n.Long("N") >= start && n.Long("N") <= end), "N");
        }

        [Protocol("submit_num", Market = M)]
        public static object SubmitNum(Request r)
        {
            Row apply;
            XElement refused = OpenApply(r, "SaleDelivery", "DAI", out apply);
            if (refused != null) return refused;
            Row number = Numbers(r, apply).FirstOrDefault(n => n["N"] == r["N"]);
            if (number == null) return Reply.Error(NotFound, "号码不存在");
            if (number["DAI"] != "") return Reply.Error(StateWrong, "号码已被选");
            foreach (Row old in r.State.Table("SaleNumber").Where(n => n["DAI"] == apply["DAI"])) old["DAI"] = "";
            number["DAI"] = apply["DAI"];
            apply["N"] = number["N"];
            return Reply.Ok();
        }

        [Protocol("getselectnum_query", Market = M)]
        public static object SelectNum(Request r)
        {
            Row apply = Find(r, "SaleDelivery", "DAI", r["DAI"]);
            if (apply == null) return Reply.Error(NotFound, "申请不存在");
            return Reply.Ok(Reply.Tag("N", apply["N"]));
        }

        // ---------------------------------------------------------------- transfer (过户)

        [Protocol("transfer_fund_apply", Market = M)]
        public static object TransferFund(Request r)
        {
            Row commodity = Find(r, "SaleCommodity", "COI", r["COI"], false);
            if (commodity == null) return Reply.Error(NotFound, "商品不存在");
            XElement refused = CheckQty(r.Long("TQ"), Enable(Hold(r, r.UserId, r["COI"])));
            if (refused != null) return refused;
            // The transfer fee: one thousandth of the value at the last price.
            return Reply.Ok(Reply.Tag("TF", Num(Math.Round(r.Long("TQ") * commodity.Double("LT") * 0.001, 2))));
        }

        [Protocol("transfer_apply", Market = M)]
        public static object TransferApply(Request r)
        {
            if (Find(r, "SaleCommodity", "COI", r["COI"], false) == null || !r.State.Users.Any(u => u["U"] == r["ABI"] && u["U"] != r.UserId))
            {
                return Reply.Error(NotFound, "商品或受让方不存在");
            }
            Row hold = Hold(r, r.UserId, r["COI"]);
            XElement refused = CheckQty(r.Long("TQ"), Enable(hold));
            if (refused != null) return refused;
            Add(hold, "FQ", r.Long("TQ"));
            hold["UT"] = Tick(r);
            NewRow(r, "SaleTransfer", "TAI", r.State.NextId("SaleTransfer").ToString(), "U", r.UserId, "COI", r["COI"],
                "TQ", r.Long("TQ").ToString(), "ABT", r["ABT"], "ABI", r["ABI"], "S", "1");
            return Reply.Ok();
        }

        [Protocol("transfer_query", Market = M)]
        public static object TransferQuery(Request r)
        {
            return Reply.Pick(r.Mine("SaleTransfer"), "TAI", "COI", "TQ", "ABI", "S");
        }

        [Protocol("transfer_revoke", Market = M)]
        public static object TransferRevoke(Request r)
        {
            Row apply;
            return Close(r, "SaleTransfer", "TAI", "TQ", false, out apply) ?? Reply.Ok();
        }

        [Protocol("transfer_sure", Market = M)]
        public static object TransferSure(Request r)
        {
            Row apply;
            XElement refused = Close(r, "SaleTransfer", "TAI", "TQ", true, out apply);
            if (refused != null) return refused;
            Row source = Hold(r, apply["U"], apply["COI"]);
            Row target = Hold(r, apply["ABI"], apply["COI"])
                ?? NewRow(r, "SaleHold", "U", apply["ABI"], "COI", apply["COI"], "BS", "1", "HQ", "0", "AH", source == null ? "0" : source["AH"], "FQ", "0");
            Add(target, "HQ", apply.Long("TQ"));
            target["UT"] = Tick(r);
            return Reply.Ok();
        }

        // ---------------------------------------------------------------- trust (托管)

        [Protocol("trust_bill_query", Market = M)]
        public static object TrustBillQuery(Request r)
        {
            return Reply.Pick(r.Mine("SaleBill").Where(b => r.Matches(b, "COI", "WI")), "BI", "COI", "WI", "Q");
        }

        [Protocol("trust_apply", Market = M)]
        public static object TrustApply(Request r)
        {
            Row bill = Find(r, "SaleBill", "BI", r["BI"]);
            Row plan = Find(r, "SalePlan", "TPI", r["TPI"], false);
            if (bill == null || plan == null || bill["WI"] != r["WI"] || bill["COI"] != plan["COI"]) return Reply.Error(NotFound, "仓单或托管计划不存在");
            XElement refused = CheckQty(r.Long("AQ"), bill.Long("Q"));
            if (refused != null) return refused;
            Add(bill, "Q", -r.Long("AQ"));
            NewRow(r, "SaleTrustApply", "AI", r.State.NextId("SaleTrustApply").ToString(), "U", r.UserId, "TPI", r["TPI"], "BI", r["BI"],
                "WI", r["WI"], "AQ", r.Long("AQ").ToString(), "S", "1");
            return Reply.Ok();
        }

        [Protocol("trustapply_query", Market = M)]
        public static object TrustApplyQuery(Request r)
        {
            return Reply.Pick(r.Mine("SaleTrustApply"), "AI", "TPI", "BI", "WI", "AQ", "S");
        }

        [Protocol("trustapply_revoke", Market = M)]
        public static object TrustApplyRevoke(Request r)
        {
            Row apply;
            XElement refused = OpenApply(r, "SaleTrustApply", "AI", out apply);
            if (refused != null) return refused;
            apply["S"] = "3";
            Row bill = Find(r, "SaleBill", "BI", apply["BI"]);
            if (bill != null) Add(bill, "Q", apply.Long("AQ"));
            return Reply.Ok();
        }
    }
}
