// STAND-IN answers for the protocols of 009_ReactProtocolZenvovelVO, the trading window (see Server.cs).
// Tables (react.xml), columns named by wire tag, U = owner:
//   ReactSystem       SS DAY                          (system status, trade day yyyyMMdd)
//   ReactCommodity    COI CON MPM CTS MAV ... (every CommodityCollectionVO tag; flags "0"/"1")
//   ReactYanQi        COI STEPV STEPL YAA YAV (late-fee steps, sent as YARS/YAS inside each commodity)
//   ReactQuote        C H L LT B S T BQ SQ BLQ SLQ MS DP SDP MF WH LTT BASE MBD MSD SMBD SMSD
//                     (binary quotes; BASE and the four spreads are the member layout)
//   ReactFirm         U + FirmInfoQueryResultVO tags (IF RM ORF US ...)
//   ReactFirmFunds    U + FirmFundsCollectionVO tags; ReactFirmHoldSum U COI MH MJTC CJTC DJTC HNF CTF DCF
//   ReactCustomerOrder U + CustomerOrderCollectionVO tags; ReactEspecialMember U EMID ISD (1 = default)
//   ReactSpotPending  COI BS DQ RDQ LP LQ ... BI (listings of the market; RDQ = quantity left)
//   ReactHoldDetail   U HN TN COI BS OQ HQ OP HP OT MAR SL SP OI DP UT (a holding; HQ 0 = closed)
//   ReactOrder        U ON OT OS BS OC OTY COI OP OQ TQ WDT SL SP HN TI UT
//                     (OS 1 已委托, 3 全部成交, 4 部分成交, 5 已撤单; OC 1 开仓, 2 平仓; OTY 1 市价, 2 指价)
//   ReactTrade        U TN ON TT BS OC COI TP TQ CPL TF HP OT OP TRT HN OI
//   ReactBill         U BII BQ COI USED;  ReactDeliveryApply U DN COI BS HN DP DQ AT DTY BI + BIS (bill IDs ';')
// BS: 1 买, 2 卖. UT: the time of a row's last change; an incremental query (UT sent) answers the rows
// changed at or after it, and RESULT/UT gives the time to send next. Market orders fill at once at OP.
// Refusals use the codes of the React block (-998304…) of 003_SYSCommon/Config/ErrorCode.xml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace TradeServer.Protocols
{
    /// <summary>Stand-in answers for the trading-window (React) protocols, XML and binary.</summary>
    public static class React
    {
        private const long SessionInvalid = -1;
        private const long CommodityUnknown = -998304000001;
        private const long QuantityWrong = -998304000002;
        private const long HoldingUnknown = -998304000003;
        private const long CloseTooMuch = -998304000004;
        private const long OrderRepeated = -998304000005;
        private const long OrderNotWithdrawable = -998304000006;
        private const long StopLossWrong = -998304000007;
        private const long StopProfitWrong = -998304000008;
        private const long BillUnusable = -998304000009;
        private const long ListingUnknown = -998304000010;
        private const long DelistTooMuch = -998304000011;
        private const long BuySellWrong = -998304000012;
        private const long AccountUnknown = -998304000013;
        private const long FundsShort = -998304000014;

        private static readonly Random random = new Random();

        private static readonly string[] HoldDetailColumns = { "HN", "TN", "COI", "BS", "OQ", "HQ", "OP", "HP", "OT", "FLP", "MAR", "SL", "SP", "OI", "DP" };
        private static readonly string[] OrderColumns = { "ON", "OT", "OS", "BS", "OC", "OTY", "COI", "OP", "FM", "FF", "FAF", "OQ", "TQ", "WDT", "SL", "SP", "OF", "HN", "OBD" };
        private static readonly string[] TradeColumns = { "TN", "ON", "TT", "BS", "OC", "COI", "TP", "TQ", "CPL", "TF", "HP", "OT", "OP", "TRT", "HN", "OI" };
        private static readonly string[] DeliveryApplyColumns = { "DN", "COI", "BS", "HN", "DPM", "DM", "DP", "DF", "DTA", "BR", "DQ", "ON", "AT", "DT", "DTY", "BN" };

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private static string Num(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private static double D(Row row, string column)
        {
            double value;
            return double.TryParse(row[column], NumberStyles.Any, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private static long L(Row row, string column)
        {
            long value;
            return long.TryParse(row[column], NumberStyles.Any, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private static IEnumerable<Row> Mine(Request r, string table)
        {
            return r.State.Table(table).Where(x => x["U"] == r.UserId);
        }

        private static Row Commodity(State state, string commodityID)
        {
            return state.Table("ReactCommodity").FirstOrDefault(c => c["COI"] == commodityID && commodityID != "");
        }

        /// <summary>The rows changed at or after the request's UT (all rows when UT is empty).</summary>
        private static IEnumerable<Row> Changed(Request r, IEnumerable<Row> rows)
        {
            return rows.Where(x => r["UT"] == "" || string.CompareOrdinal(x["UT"], r["UT"]) >= 0);
        }

        private static XElement[] Incremental(IEnumerable<Row> rows, params string[] columns)
        {
            List<Row> list = rows.ToList();
            return new[]
            {
                Reply.Ok(Reply.Tag("TTLREC", list.Count), Reply.Tag("UT", Now())),
                new XElement("RESULTLIST", list.Select(x => Reply.Rec(x, columns)))
            };
        }

        // ---------------------------------------------------------------- queries

        [Protocol("sysstatus_query")]
        public static object SysStatus(Request r)
        {
            return Reply.Ok(Reply.Tag("SS", r.State.Table("ReactSystem").First()["SS"]));
        }

        [Protocol("commodity_query")]
        public static object CommodityQuery(Request r)
        {
            // Each commodity carries its late-fee steps (YARS, one YAS per step of ReactYanQi).
            XElement[] reply = Reply.List(r.State.Table("ReactCommodity").Where(c => r.Matches(c, "COI")));
            foreach (XElement rec in reply[1].Elements("REC"))
            {
                rec.Add(new XElement("YARS", r.State.Table("ReactYanQi").Where(y => y["COI"] == (string)rec.Element("COI"))
                    .Select(y => new XElement("YAS", Reply.Tag("STEPV", y["STEPV"]), Reply.Tag("STEPL", y["STEPL"]), Reply.Tag("YAA", y["YAA"]), Reply.Tag("YAV", y["YAV"])))));
            }
            return reply;
        }

        [Protocol("firm_info")]
        public static object FirmInfo(Request r)
        {
            Row firm = Mine(r, "ReactFirm").FirstOrDefault();
            if (firm == null) return Reply.Error(AccountUnknown, "交易账户不存在");
            return Reply.Ok(firm.Where(p => p.Key != "U").Select(p => Reply.Tag(p.Key, p.Value)).ToArray());
        }

        [Protocol("firmfunds_info")]
        public static object FirmFunds(Request r)
        {
            return Reply.List(Mine(r, "ReactFirmFunds"));
        }

        [Protocol("firmhold_sum")]
        public static object FirmHoldSum(Request r)
        {
            // Per commodity, from the member's open holdings: MJTC its own net lots (bought less sold), CJTC the
            // side of them that trader counterparties hold, DJTC the two together; MH and the P/L fields as seeded.
            foreach (Row sum in Mine(r, "ReactFirmHoldSum"))
            {
                List<Row> holds = Mine(r, "ReactHoldDetail").Where(h => h["COI"] == sum["COI"]).ToList();
                Func<Row, long> lots = h => (h["BS"] == "1" ? 1 : -1) * L(h, "HQ");
                long member = holds.Sum(lots);
                long customers = -holds.Where(h => r.State.Users.Any(u => u["U"] == h["OI"] && u["TYPE"] == "0")).Sum(lots);
                sum["MJTC"] = member.ToString();
                sum["CJTC"] = customers.ToString();
                sum["DJTC"] = (member + customers).ToString();
            }
            return Reply.List(Mine(r, "ReactFirmHoldSum"));
        }

        [Protocol("customer_order_query")]
        public static object CustomerOrder(Request r)
        {
            return Reply.List(Mine(r, "ReactCustomerOrder").Where(c => r.Matches(c, "COI")));
        }

        [Protocol("otherfirm_query")]
        public static object OtherFirm(Request r)
        {
            // ISD 1: the user's default counterparties only; 0: all of them.
            return Reply.List(Mine(r, "ReactEspecialMember").Where(m => r["ISD"] != "1" || m["ISD"] == "1"));
        }

        [Protocol("spot_pendingorder_query")]
        public static object SpotPendingOrder(Request r)
        {
            return Reply.List(r.State.Table("ReactSpotPending").Where(p => L(p, "RDQ") > 0));
        }

        [Protocol("holddetail_query")]
        public static object HoldDetail(Request r)
        {
            foreach (Row hold in Mine(r, "ReactHoldDetail")) hold["FLP"] = Num(FloatingPL(r.State, hold));
            return Incremental(Changed(r, Mine(r, "ReactHoldDetail")), HoldDetailColumns);
        }

        [Protocol("hold_query")]
        public static object Hold(Request r)
        {
            // One summary row per commodity and side, worked out from the holdings; a side whose
            // holdings are all closed is sent once more with HQ 0.
            List<Row> sums = new List<Row>();
            foreach (IGrouping<string, Row> group in Mine(r, "ReactHoldDetail").GroupBy(h => h["COI"] + "/" + h["BS"]))
            {
                List<Row> open = group.Where(h => L(h, "HQ") > 0).ToList();
                long quantity = open.Sum(h => L(h, "HQ"));
                Row sum = new Row();
                sum["U"] = r.UserId;
                sum["COI"] = group.First()["COI"];
                sum["BS"] = group.First()["BS"];
                sum["HQ"] = quantity.ToString();
                sum["MAR"] = Num(open.Sum(h => D(h, "MAR")));
                sum["COMM"] = "0";
                sum["OA"] = Num(quantity == 0 ? 0 : open.Sum(h => D(h, "OP") * L(h, "HQ")) / quantity);
                sum["AH"] = Num(quantity == 0 ? 0 : open.Sum(h => D(h, "HP") * L(h, "HQ")) / quantity);
                sum["FQ"] = "0";
                sum["UT"] = group.Max(h => h["UT"]);
                sums.Add(sum);
            }
            return Incremental(Changed(r, sums), "U", "COI", "MAR", "COMM", "BS", "HQ", "OA", "AH", "FQ");
        }

        [Protocol("my_order_query")]
        public static object OrderQuery(Request r)
        {
            return Incremental(Changed(r, Mine(r, "ReactOrder")), OrderColumns);
        }

        [Protocol("trade_query")]
        public static object TradeQuery(Request r)
        {
            List<Row> trades = Mine(r, "ReactTrade").Where(t => L(t, "TN") > r.Long("LTI")).OrderBy(t => L(t, "TN")).ToList();
            long count = r.Long("RECCNT");
            return new[]
            {
                Reply.Ok(Reply.Tag("TC", trades.Count), Reply.Tag("REW", 0)),
                new XElement("RESULTLIST", (count > 0 ? trades.Take((int)count) : trades).Select(t => Reply.Rec(t, TradeColumns)))
            };
        }

        [Protocol("delivery_bill_query")]
        public static object DeliveryBill(Request r)
        {
            return Reply.List(Mine(r, "ReactBill").Where(b => b["USED"] != "1" && r.Matches(b, "COI")).Select(b => Pick(b, "BII", "BQ")));
        }

        [Protocol("delivery_query")]
        public static object DeliveryApplyQuery(Request r)
        {
            List<XElement> recs = new List<XElement>();
            foreach (Row apply in Mine(r, "ReactDeliveryApply"))
            {
                XElement rec = Reply.Rec(apply, DeliveryApplyColumns);
                rec.Add(new XElement("BIS", apply["BIS"].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(id => r.State.Table("ReactBill").First(b => b["BII"] == id))
                    .Select(b => new XElement("BI", Reply.Tag("BII", b["BII"]), Reply.Tag("BQ", b["BQ"])))));
                recs.Add(rec);
            }
            return new[] { Reply.Ok(), new XElement("RESULTLIST", recs) };
        }

        private static Row Pick(Row row, params string[] columns)
        {
            Row picked = new Row();
            foreach (string column in columns) picked[column] = row[column];
            return picked;
        }

        // ---------------------------------------------------------------- actions

        [Protocol("orders")]
        public static object Orders(Request r)
        {
            Row commodity = Commodity(r.State, r["COI"]);
            if (commodity == null) return Reply.Error(CommodityUnknown, "商品不存在");
            long quantity = r.Long("OQ");
            if (quantity <= 0 || quantity > 99998) return Reply.Error(QuantityWrong, "委托数量不正确");
            if (r["BS"] != "1" && r["BS"] != "2") return Reply.Error(BuySellWrong, "买卖方向不正确");
            if (r["TI"] != "" && Mine(r, "ReactOrder").Any(o => o["TI"] == r["TI"])) return Reply.Error(OrderRepeated, "重复的委托");
            double price = r.Double("OP");
            double unit = D(commodity, "CTS");

            // A close (OS 2) takes holdings of the other side: the named one (CM 2) or the oldest first.
            List<Row> closing = new List<Row>();
            if (r["OS"] == "2")
            {
                closing = Mine(r, "ReactHoldDetail")
                    .Where(h => h["COI"] == r["COI"] && h["BS"] != r["BS"] && L(h, "HQ") > 0 && (r["CM"] != "2" || h["HN"] == r["HN"]))
                    .OrderBy(h => L(h, "HN")).ToList();
                if (closing.Count == 0) return Reply.Error(HoldingUnknown, "持仓不存在");
                if (closing.Sum(h => L(h, "HQ")) < quantity) return Reply.Error(CloseTooMuch, "平仓数量超过可平持仓");
            }
            // IF is the balance net of the held margin (the window adds the margin and the floating
            // P/L to it): an open takes its margin from it, a close gives the margin back with its P/L.
            Row firm = Mine(r, "ReactFirm").FirstOrDefault();
            double openMargin = price * quantity * unit * D(commodity, "MAV");
            if (r["OS"] != "2" && firm != null
                && openMargin > D(firm, "IF") - D(firm, "ORF") + Mine(r, "ReactHoldDetail").Sum(h => FloatingPL(r.State, h)))
            {
                return Reply.Error(FundsShort, "可用资金不足");
            }

            string now = Now();
            Row order = new Row();
            order["U"] = r.UserId;
            order["ON"] = r.State.NextId("ReactOrder").ToString();
            order["OT"] = now;
            order["OS"] = "3";
            order["BS"] = r["BS"];
            order["OC"] = r["OS"] == "2" ? "2" : "1";
            order["OTY"] = "1";
            order["COI"] = r["COI"];
            order["OP"] = Num(price);
            order["OQ"] = quantity.ToString();
            order["TQ"] = quantity.ToString();
            order["OF"] = r.UserId;
            order["HN"] = r["HN"];
            order["TI"] = r["TI"];
            order["UT"] = now;
            r.State.Table("ReactOrder").Add(order);

            long left = quantity;
            foreach (Row hold in closing)
            {
                if (left == 0) break;
                long take = Math.Min(left, L(hold, "HQ"));
                double pl = (price - D(hold, "HP")) * take * unit * (hold["BS"] == "1" ? 1 : -1);
                double margin = D(hold, "MAR") * take / L(hold, "HQ");
                hold["HQ"] = (L(hold, "HQ") - take).ToString();
                hold["MAR"] = Num(D(hold, "MAR") - margin);
                hold["UT"] = now;
                AddTrade(r, order, hold, take, price, pl);
                if (firm != null)
                {
                    firm["RM"] = Num(D(firm, "RM") - margin);
                    firm["IF"] = Num(D(firm, "IF") + margin + pl);
                    firm["PL"] = Num(D(firm, "PL") + pl);
                }
                left -= take;
            }
            if (r["OS"] != "2")
            {
                Row hold = new Row();
                hold["U"] = r.UserId;
                hold["HN"] = r.State.NextId("ReactHoldDetail").ToString();
                hold["COI"] = r["COI"];
                hold["BS"] = r["BS"];
                hold["OQ"] = quantity.ToString();
                hold["HQ"] = quantity.ToString();
                hold["OP"] = Num(price);
                hold["HP"] = Num(price);
                hold["OT"] = now;
                hold["MAR"] = Num(openMargin);
                hold["SL"] = "0";
                hold["SP"] = "0";
                hold["OI"] = r["OI"];
                hold["UT"] = now;
                r.State.Table("ReactHoldDetail").Add(hold);
                AddTrade(r, order, hold, quantity, price, 0);
                if (firm != null)
                {
                    firm["RM"] = Num(D(firm, "RM") + openMargin);
                    firm["IF"] = Num(D(firm, "IF") - openMargin);
                }
            }
            return Reply.Ok(Reply.Tag("TR", 0));
        }

        private static void AddTrade(Request r, Row order, Row hold, long quantity, double price, double pl)
        {
            Row trade = new Row();
            trade["U"] = r.UserId;
            trade["TN"] = r.State.NextId("ReactTrade").ToString();
            trade["ON"] = order["ON"];
            trade["TT"] = order["OT"];
            trade["BS"] = order["BS"];
            trade["OC"] = order["OC"];
            trade["COI"] = order["COI"];
            trade["TP"] = Num(price);
            trade["TQ"] = quantity.ToString();
            trade["CPL"] = Num(pl);
            trade["TF"] = "0";
            trade["HP"] = hold["HP"];
            trade["OT"] = hold["OT"];
            trade["OP"] = hold["OP"];
            trade["TRT"] = "1";
            trade["HN"] = hold["HN"];
            trade["OI"] = hold["OI"];
            r.State.Table("ReactTrade").Add(trade);
        }

        [Protocol("order_wd")]
        public static object WithdrawOrder(Request r)
        {
            Row order = Mine(r, "ReactOrder").FirstOrDefault(o => o["ON"] == r["ON"] && (o["OS"] == "1" || o["OS"] == "4"));
            if (order == null) return Reply.Error(OrderNotWithdrawable, "委托单不存在或已不能撤销");
            order["OS"] = "5";
            order["WDT"] = Now();
            order["UT"] = order["WDT"];
            return Reply.Ok();
        }

        [Protocol("set_loss_profit")]
        public static object SetLossProfit(Request r)
        {
            Row hold = Mine(r, "ReactHoldDetail").FirstOrDefault(h => h["HN"] == r["HN"] && h["COI"] == r["COI"] && L(h, "HQ") > 0);
            if (hold == null) return Reply.Error(HoldingUnknown, "持仓不存在");
            // A buy holding loses below the current price and gains above it; a sell holding the
            // other way round. 0 clears the level.
            double current = CurrentPrice(r.State, hold["COI"]);
            int side = hold["BS"] == "1" ? 1 : -1;
            double stopLoss = r.Double("SL");
            double stopProfit = r.Double("SP");
            if (stopLoss != 0 && (stopLoss - current) * side >= 0) return Reply.Error(StopLossWrong, "止损价格不正确");
            if (stopProfit != 0 && (stopProfit - current) * side <= 0) return Reply.Error(StopProfitWrong, "止盈价格不正确");
            hold["SL"] = Num(stopLoss);
            hold["SP"] = Num(stopProfit);
            hold["UT"] = Now();
            return Reply.Ok();
        }

        [Protocol("delivery_apply")]
        public static object DeliveryApply(Request r)
        {
            Row hold = Mine(r, "ReactHoldDetail").FirstOrDefault(h => h["HN"] == r["HN"] && L(h, "HQ") > 0);
            if (hold == null) return Reply.Error(HoldingUnknown, "持仓不存在");
            long quantity = r.Long("DQ");
            if (quantity <= 0 || quantity > L(hold, "HQ")) return Reply.Error(QuantityWrong, "委托数量不正确");
            List<Row> bills;
            if (!TakeBills(r, hold["COI"], hold["BS"], out bills)) return Reply.Error(BillUnusable, "仓单不存在或不可用");

            string now = Now();
            // The delivered lots' share of the holding's margin moves to the application (DM), and in the
            // firm's funds from the held margin RM to the day's delivery margin TDM (F7's 交收保证金).
            double margin = D(hold, "MAR") * quantity / L(hold, "HQ");
            hold["HQ"] = (L(hold, "HQ") - quantity).ToString();
            hold["MAR"] = Num(D(hold, "MAR") - margin);
            hold["UT"] = now;
            Row firm = Mine(r, "ReactFirm").FirstOrDefault();
            if (firm != null)
            {
                firm["RM"] = Num(D(firm, "RM") - margin);
                firm["TDM"] = Num(D(firm, "TDM") + margin);
            }
            Row apply = NewApply(r, hold["COI"], hold["BS"], quantity, D(hold, "HP"), bills, "1", now);
            apply["HN"] = hold["HN"];
            apply["DM"] = Num(margin);
            return Reply.Ok(Reply.Tag("DAN", apply["DN"]));
        }

        [Protocol("spot_delivery_apply")]
        public static object SpotDeliveryApply(Request r)
        {
            if (r["BS"] != "1" && r["BS"] != "2") return Reply.Error(BuySellWrong, "买卖方向不正确");
            // The listing taken is the counterparty's (BI) for the commodity: the service sends the
            // taker's side, the window's DelistDelivery the side of the listing row it was opened on.
            Row listing = r.State.Table("ReactSpotPending").FirstOrDefault(p => p["COI"] == r["COI"] && p["BI"] == r["BI"]);
            if (listing == null) return Reply.Error(ListingUnknown, "挂牌信息不存在");
            long quantity = r.Long("DQ");
            if (quantity <= 0) return Reply.Error(QuantityWrong, "委托数量不正确");
            if (quantity > L(listing, "RDQ")) return Reply.Error(DelistTooMuch, "摘牌数量超过剩余挂牌量");
            List<Row> bills;
            if (!TakeBills(r, r["COI"], r["BS"], out bills)) return Reply.Error(BillUnusable, "仓单不存在或不可用");

            listing["RDQ"] = (L(listing, "RDQ") - quantity).ToString();
            listing["MT"] = Now();
            Row apply = NewApply(r, r["COI"], r["BS"], quantity, r.Double("DP"), bills, "2", listing["MT"]);
            apply["BN"] = r["BI"];
            return Reply.Ok(Reply.Tag("DAN", apply["DN"]));
        }

        /// <summary>
        /// The bills named in BII/BIS (';'-separated from DeliveryApplyForm, ','-separated from
        /// DelistDelivery): each the user's, unused and of the commodity.
        /// A sell side delivers goods, so it must name bills; a buy side names none.
        /// </summary>
        private static bool TakeBills(Request r, string commodityID, string buySell, out List<Row> bills)
        {
            string ids = r["BII"] != "" ? r["BII"] : r["BIS"];
            bills = new List<Row>();
            foreach (string id in ids.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Row bill = Mine(r, "ReactBill").FirstOrDefault(b => b["BII"] == id && b["USED"] != "1" && b["COI"] == commodityID);
                if (bill == null) return false;
                bills.Add(bill);
            }
            if (buySell == "2" && bills.Count == 0) return false;
            foreach (Row bill in bills) bill["USED"] = "1";
            return true;
        }

        private static Row NewApply(Request r, string commodityID, string buySell, long quantity, double price, List<Row> bills, string type, string now)
        {
            Row apply = new Row();
            apply["U"] = r.UserId;
            apply["DN"] = r.State.NextId("ReactDeliveryApply").ToString();
            apply["COI"] = commodityID;
            apply["BS"] = buySell;
            apply["DP"] = Num(price);
            apply["DQ"] = quantity.ToString();
            // 交收货款 = quantity × price × contract unit, as DeliveryApplyForm's 总额 shows it.
            Row commodity = Commodity(r.State, commodityID);
            apply["DPM"] = Num(quantity * price * (commodity == null ? 0 : D(commodity, "CTS")));
            apply["AT"] = now;
            apply["DT"] = "1";
            apply["DTY"] = type;
            apply["BIS"] = string.Join(";", bills.Select(b => b["BII"]).ToArray());
            r.State.Table("ReactDeliveryApply").Add(apply);
            return apply;
        }

        // ---------------------------------------------------------------- binary: quotes and time

        private static double CurrentPrice(State state, string commodityID)
        {
            Row quote = state.Table("ReactQuote").FirstOrDefault(q => q["C"] == commodityID);
            return quote == null ? 0 : D(quote, "LT");
        }

        private static double FloatingPL(State state, Row hold)
        {
            Row commodity = Commodity(state, hold["COI"]);
            double unit = commodity == null ? 0 : D(commodity, "CTS");
            return (CurrentPrice(state, hold["COI"]) - D(hold, "HP")) * L(hold, "HQ") * unit * (hold["BS"] == "1" ? 1 : -1);
        }

        /// <summary>Reads USER_ID and SESSION_ID; false (and the refusal written) when the session is not open.</summary>
        private static bool CheckSession(BinaryRequest r)
        {
            string user = r.In.ReadJavaUTF();
            long session = r.In.ReadJavaLong();
            if (r.State.CheckSession(user, session) != null) return true;
            r.Out.WriteJavaLong(SessionInvalid);
            r.Out.WriteJavaUTF("会话无效");
            return false;
        }

        private static List<Row> Quotes(BinaryRequest r)
        {
            string commodityID = r.In.ReadJavaUTF();
            // The count goes out as one signed byte, so a reply holds at most 127 quotes.
            return r.State.Table("ReactQuote").Where(q => string.IsNullOrEmpty(commodityID) || q["C"] == commodityID).Take(127).ToList();
        }

        /// <summary>Quotes for traders (CommDataQueryResponseVO layout, reply 1010).</summary>
        [BinaryProtocol(1)]
        public static void CommData(BinaryRequest r)
        {
            if (!CheckSession(r)) return;
            List<Row> quotes = Quotes(r);
            r.Out.WriteJavaLong(0);
            r.Out.WriteJavaUTF("");
            r.Out.WriteJavaByte((sbyte)quotes.Count);
            foreach (Row q in quotes)
            {
                r.Out.WriteJavaUTF(q["C"]);
                r.Out.WriteJavaDouble(D(q, "H"));
                r.Out.WriteJavaDouble(D(q, "L"));
                r.Out.WriteJavaDouble(D(q, "LT"));
                r.Out.WriteJavaDouble(D(q, "B"));
                r.Out.WriteJavaDouble(D(q, "S"));
                WriteQuoteTail(r, q);
            }
        }

        /// <summary>Quotes for members (CommDataMemberQueryResponseVO layout, reply 1021).</summary>
        [BinaryProtocol(3)]
        public static void CommDataMember(BinaryRequest r)
        {
            if (!CheckSession(r)) return;
            List<Row> quotes = Quotes(r);
            r.Out.WriteJavaLong(0);
            r.Out.WriteJavaUTF("");
            r.Out.WriteJavaByte((sbyte)quotes.Count);
            foreach (Row q in quotes)
            {
                r.Out.WriteJavaUTF(q["C"]);
                r.Out.WriteJavaDouble(D(q, "H"));
                r.Out.WriteJavaDouble(D(q, "L"));
                r.Out.WriteJavaDouble(D(q, "LT"));
                r.Out.WriteJavaDouble(D(q, "BASE"));
                r.Out.WriteJavaDouble(D(q, "MBD"));
                r.Out.WriteJavaDouble(D(q, "MSD"));
                r.Out.WriteJavaDouble(D(q, "SMBD"));
                r.Out.WriteJavaDouble(D(q, "SMSD"));
                WriteQuoteTail(r, q);
            }
        }

        private static void WriteQuoteTail(BinaryRequest r, Row q)
        {
            r.Out.WriteJavaUTF(q["T"]);
            r.Out.WriteJavaLong(L(q, "BQ"));
            r.Out.WriteJavaLong(L(q, "SQ"));
            r.Out.WriteJavaLong(L(q, "BLQ"));
            r.Out.WriteJavaLong(L(q, "SLQ"));
            r.Out.WriteJavaUTF(q["MS"]);
            r.Out.WriteJavaDouble(D(q, "DP"));
            r.Out.WriteJavaDouble(D(q, "SDP"));
            r.Out.WriteJavaUTF(q["MF"]);
            r.Out.WriteJavaUTF(q["WH"]);
            r.Out.WriteJavaUTF(q["LTT"]);
        }

        /// <summary>Server time: CU_T, CU_D, DAY (yyyyMMdd), NUM (a new number for the next EC).</summary>
        [BinaryProtocol(2)]
        public static void SysTime(BinaryRequest r)
        {
            if (!CheckSession(r)) return;
            r.In.ReadJavaUTF();
            DateTime now = DateTime.Now;
            r.Out.WriteJavaLong(0);
            r.Out.WriteJavaUTF("");
            r.Out.WriteJavaUTF(now.ToString("HH:mm:ss"));
            r.Out.WriteJavaUTF(now.ToString("yyyy-MM-dd"));
            r.Out.WriteJavaUTF(r.State.Table("ReactSystem").First()["DAY"]);
            r.Out.WriteJavaLong(random.Next(1, 1000000));
        }
    }
}
