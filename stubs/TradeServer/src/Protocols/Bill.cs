// STAND-IN answers for the warehouse-receipt (仓单) protocols of 004_BillProtocolZenvovelVO (see Server.cs).
// Market "bill": BillService posts to http://127.0.0.1:port/bill/ (delivery_bill_query is also a React protocol).
// Tables (seed: data/bill.xml), columns named by wire tag:
//   Bill          BII U STATE BN WI CQ CU BT WVI CT UT SN EN SEL [OAI]
//                 STATE 0 未注册, 1 注册(可用), 2 托管, 3 融资购回, 4 质押融资, 5 交收, 6 发行, 7 冻结, 8 抵顶交收,
//                 9 出库申请中, 10 已出库. SN..EN = the receipt's unit numbers, SEL = numbers split off ("1,2,3").
//   RegisterApply BII U BN WI CQ CU BT WVI CT UT AS AM          (AS 1 待审核, 2 已通过, 3 已驳回)
//   OutApply      OAI BII U BN WI CQ CU DP IN OAT DA PC TEL DF AS CT (IN/TEL as sent: DES cipher text;
//                 OAT 1 自提, 2 配送; AS 1 待确认费用, 2 已确认费用, 3 已撤销)
//   Separate      SBI BII NBI U BN SBQ CU BS CT                 (BS 1 已拆单, 2 拆单申请, 3 拆单失败; query BS 0 = all)
// ISD = "1" sorts descending, anything else ascending (as the BillService condition VOs document).
// Refusals use the codes of the Bill block in 003_SYSCommon/Config/ErrorCode.xml (the client shows that file's
// text for them, not the message sent here).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace TradeServer.Protocols
{
    /// <summary>Stand-in answers for the warehouse-bill protocols.</summary>
    public static class Bill
    {
        private const string M = "bill";

        private const long BillNotFound = -998310000001;
        private const long BillStateWrong = -998310000002;
        private const long QtyWrong = -998310000003;
        private const long ApplyNotFound = -998310000004;
        private const long ApplyStateWrong = -998310000005;
        private const long ApplyIncomplete = -998310000006;
        private const long RangeWrong = -998310000007;

        private static readonly string[] BillColumns = { "BII", "BN", "WI", "CQ", "CU", "BT", "WVI", "CT", "UT" };

        [Protocol("unregister_bill_query", Market = M)]
        public static object UnRegisterBillQuery(Request r) { return BillsInState(r, "0"); }

        [Protocol("register_bill_query", Market = M)]
        public static object RegisterBillQuery(Request r) { return BillsInState(r, "1"); }

        [Protocol("trusteeship_bill_query", Market = M)]
        public static object TrusteeshipBillQuery(Request r) { return BillsInState(r, "2"); }

        [Protocol("financing_bill_query", Market = M)]
        public static object FinancingBillQuery(Request r) { return BillsInState(r, "3"); }

        [Protocol("sell_bill_query", Market = M)]
        public static object SellBillQuery(Request r) { return BillsInState(r, "4"); }

        [Protocol("delivery_bill_query", Market = M)]
        public static object DeliveryBillQuery(Request r) { return BillsInState(r, "5"); }

        [Protocol("issue_bill_query", Market = M)]
        public static object IssueBillQuery(Request r) { return BillsInState(r, "6"); }

        [Protocol("frozen_bill_query", Market = M)]
        public static object FrozenBillQuery(Request r) { return BillsInState(r, "7"); }

        [Protocol("gage_delivery_bill_query", Market = M)]
        public static object GageDeliveryBillQuery(Request r) { return BillsInState(r, "8"); }

        [Protocol("outbill_query", Market = M)]
        public static object OutBillQuery(Request r)
        {
            return Page(r, r.State.Table("Bill").Where(b => b["STATE"] == "10"), new[] { "OAI" }.Concat(BillColumns).ToArray());
        }

        [Protocol("register_bill_apply_query", Market = M)]
        public static object RegisterBillApplyQuery(Request r)
        {
            return Page(r, r.State.Table("RegisterApply"), BillColumns.Concat(new[] { "AS", "AM" }).ToArray());
        }

        [Protocol("applyout_bill_query", Market = M)]
        public static object ApplyOutBillQuery(Request r)
        {
            return Page(r, r.State.Table("OutApply"), "OAI", "BII", "BN", "WI", "CQ", "CU", "DP", "OAT", "DA", "PC", "DF", "AS", "CT");
        }

        [Protocol("separate_bill_query", Market = M)]
        public static object SeparateBillQuery(Request r)
        {
            return Page(r, r.State.Table("Separate").Where(s => r["BS"] == "0" || r.Matches(s, "BS")), "SBI", "BII", "NBI", "BN", "SBQ", "CU", "BS", "CT");
        }

        [Protocol("register_bill", Market = M)]
        public static object RegisterBill(Request r)
        {
            Row bill = FindBill(r);
            if (bill == null) return Reply.Error(BillNotFound, "没有仓单" + r["BII"]);
            if (bill["STATE"] != "0") return Reply.Error(BillStateWrong, "仓单当前状态不允许注册");
            bill["STATE"] = "1";
            bill["UT"] = Now();
            Row apply = new Row();
            foreach (string column in BillColumns) apply[column] = bill[column];
            apply["U"] = bill["U"];
            apply["AS"] = "2";
            apply["AM"] = "注册成功";
            r.State.Table("RegisterApply").Add(apply);
            return Reply.Ok();
        }

        [Protocol("logout_bill", Market = M)]
        public static object LogoutBill(Request r)
        {
            Row bill = FindBill(r);
            if (bill == null) return Reply.Error(BillNotFound, "没有仓单" + r["BII"]);
            if (bill["STATE"] != "1") return Reply.Error(BillStateWrong, "只有可用的注册仓单可以注销");
            bill["STATE"] = "0";
            bill["UT"] = Now();
            return Reply.Ok();
        }

        [Protocol("out_bill", Market = M)]
        public static object OutBill(Request r)
        {
            Row bill = FindBill(r);
            if (bill == null) return Reply.Error(BillNotFound, "没有仓单" + r["BII"]);
            if (bill["STATE"] != "1") return Reply.Error(BillStateWrong, "只有可用的注册仓单可以申请出库");
            if (r["DP"] == "" || r["IN"] == "" || r["TEL"] == "" || (r["OAT"] != "1" && r["OAT"] != "2") || (r["OAT"] == "2" && r["DA"] == ""))
            {
                return Reply.Error(ApplyIncomplete, "提货人、身份证号、电话与出库方式必填，配送须填地址");
            }
            Row apply = new Row();
            apply["OAI"] = r.State.NextId("OutApply").ToString();
            foreach (string column in new[] { "BII", "U", "BN", "WI", "CQ", "CU" }) apply[column] = bill[column];
            foreach (string tag in new[] { "DP", "IN", "OAT", "DA", "PC", "TEL" }) apply[tag] = r[tag];
            // 自提 2 per unit, 配送 5 per unit.
            apply["DF"] = (Number(bill["CQ"]) * (r["OAT"] == "2" ? 5 : 2)).ToString(CultureInfo.InvariantCulture);
            apply["AS"] = "1";
            apply["CT"] = Now();
            r.State.Table("OutApply").Add(apply);
            bill["STATE"] = "9";
            bill["OAI"] = apply["OAI"];
            bill["UT"] = Now();
            return Reply.Ok();
        }

        [Protocol("logoutout_bill", Market = M)]
        public static object LogoutOutBill(Request r)
        {
            Row apply = FindApply(r);
            if (apply == null) return Reply.Error(ApplyNotFound, "没有出库申请" + r["OAI"]);
            if (apply["AS"] != "1") return Reply.Error(ApplyStateWrong, "出库申请当前状态不允许撤销");
            apply["AS"] = "3";
            Row bill = r.State.Table("Bill").FirstOrDefault(b => b["BII"] == apply["BII"] && b["U"] == r.UserId);
            if (bill != null && bill["STATE"] == "9")
            {
                bill["STATE"] = "1";
                bill["OAI"] = "";
                bill["UT"] = Now();
            }
            return Reply.Ok();
        }

        [Protocol("confirm_dispatchfee", Market = M)]
        public static object ConfirmDispatchFee(Request r)
        {
            Row apply = FindApply(r);
            if (apply == null) return Reply.Error(ApplyNotFound, "没有出库申请" + r["OAI"]);
            if (apply["AS"] != "1") return Reply.Error(ApplyStateWrong, "出库申请当前状态不允许确认费用");
            apply["AS"] = "2";
            return Reply.Ok();
        }

        [Protocol("get_interval_num", Market = M)]
        public static object GetIntervalNum(Request r)
        {
            Row bill = FindBill(r);
            if (bill == null) return Reply.Error(BillNotFound, "没有仓单" + r["BII"]);
            if (bill["STATE"] != "1") return Reply.Error(BillStateWrong, "只有可用的注册仓单可以拆单");
            return Reply.Ok(Reply.Tag("NUM", Available(bill).Count), Reply.Tag("SN", bill["SN"]), Reply.Tag("EN", bill["EN"]));
        }

        [Protocol("get_labelled", Market = M)]
        public static object GetLabelled(Request r)
        {
            Row bill = FindBill(r);
            if (bill == null) return Reply.Error(BillNotFound, "没有仓单" + r["BII"]);
            long start = r.Long("SN"), end = r.Long("EN");
            if (start > end || start < (long)Number(bill["SN"]) || end > (long)Number(bill["EN"])) return Reply.Error(RangeWrong, "选号区间" + start + "-" + end + "超出仓单号段");
            return Reply.Ok(Reply.Tag("LNS", string.Join(",", Available(bill).Where(n => n >= start && n <= end))));
        }

        [Protocol("getselectnum_query", Market = M)]
        public static object GetSelectnumQuery(Request r)
        {
            Row bill = FindBill(r);
            if (bill == null) return Reply.Error(BillNotFound, "没有仓单" + r["BII"]);
            return Reply.Ok(Reply.Tag("SNS", bill["SEL"]));
        }

        [Protocol("separate_bill", Market = M)]
        public static object SeparateBill(Request r)
        {
            Row bill = FindBill(r);
            if (bill == null) return Reply.Error(BillNotFound, "没有仓单" + r["BII"]);
            if (bill["STATE"] != "1") return Reply.Error(BillStateWrong, "只有可用的注册仓单可以拆单");
            List<long> available = Available(bill);
            long qty;
            if (!long.TryParse(r["SBQ"], NumberStyles.Integer, CultureInfo.InvariantCulture, out qty) || qty <= 0 || qty >= available.Count)
            {
                return Reply.Error(QtyWrong, "拆单数量" + r["SBQ"] + "不在1到" + (available.Count - 1) + "之间");
            }
            List<long> taken = available.Take((int)qty).ToList();
            bill["SEL"] = string.Join(",", Selected(bill).Concat(taken));
            bill["CQ"] = (available.Count - qty).ToString(CultureInfo.InvariantCulture);
            bill["UT"] = Now();
            Row split = bill.Copy();
            split["BII"] = r.State.NextId("Bill").ToString();
            split["CQ"] = qty.ToString(CultureInfo.InvariantCulture);
            split["SN"] = taken.First().ToString();
            split["EN"] = taken.Last().ToString();
            split["SEL"] = "";
            split["CT"] = split["UT"] = Now();
            r.State.Table("Bill").Add(split);
            Row record = new Row();
            record["SBI"] = r.State.NextId("Separate").ToString();
            record["BII"] = bill["BII"];
            record["NBI"] = split["BII"];
            record["U"] = bill["U"];
            record["BN"] = bill["BN"];
            record["SBQ"] = split["CQ"];
            record["CU"] = bill["CU"];
            record["BS"] = "1";
            record["CT"] = Now();
            r.State.Table("Separate").Add(record);
            return Reply.Ok();
        }

        [Protocol("systime_query", Market = M)]
        public static object SysTimeQuery(Request r)
        {
            DateTime now = DateTime.Now;
            return Reply.Ok(Reply.Tag("CU_D", now.ToString("yyyyMMdd")), Reply.Tag("CU_T", now.ToString("HH:mm:ss")));
        }

        private static object BillsInState(Request r, string state)
        {
            return Page(r, r.State.Table("Bill").Where(b => b["STATE"] == state), BillColumns);
        }

        /// <summary>The user's rows, sorted by SF (ISD "1" = descending) and paged by PN/PS, with TTLREC.</summary>
        private static object Page(Request r, IEnumerable<Row> rows, params string[] columns)
        {
            IEnumerable<Row> own = rows.Where(row => row["U"] == r.UserId);
            string sortField = r["SF"];
            if (sortField != "")
            {
                Comparison<Row> compare = (a, b) =>
                {
                    double x, y;
                    bool numeric = double.TryParse(a[sortField], NumberStyles.Any, CultureInfo.InvariantCulture, out x)
                        & double.TryParse(b[sortField], NumberStyles.Any, CultureInfo.InvariantCulture, out y);
                    return numeric ? x.CompareTo(y) : string.CompareOrdinal(a[sortField], b[sortField]);
                };
                List<Row> sorted = own.ToList();
                sorted.Sort(r["ISD"] == "1" ? (a, b) => compare(b, a) : compare);
                own = sorted;
            }
            return Reply.Page(own, r.Long("PN"), r.Long("PS"), "TTLREC", columns);
        }

        private static Row FindBill(Request r)
        {
            return r.State.Table("Bill").FirstOrDefault(b => b["BII"] == r["BII"] && b["U"] == r.UserId);
        }

        private static Row FindApply(Request r)
        {
            return r.State.Table("OutApply").FirstOrDefault(a => a["OAI"] == r["OAI"] && a["U"] == r.UserId);
        }

        private static List<long> Selected(Row bill)
        {
            return bill["SEL"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(long.Parse).ToList();
        }

        /// <summary>The receipt's unit numbers SN..EN that no split has taken, ascending.</summary>
        private static List<long> Available(Row bill)
        {
            HashSet<long> selected = new HashSet<long>(Selected(bill));
            List<long> numbers = new List<long>();
            for (long n = (long)Number(bill["SN"]); n <= (long)Number(bill["EN"]); n++)
            {
                if (!selected.Contains(n)) numbers.Add(n);
            }
            return numbers;
        }

        private static double Number(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
