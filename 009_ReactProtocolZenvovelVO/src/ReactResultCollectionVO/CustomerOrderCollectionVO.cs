/*
 * Summarises a customer's position in one commodity: buy side and sell side together, plus a net
 * position and a total floating profit. All values arrive as strings, and the read-only properties
 * parse them on each call. ToString lists them as tag pairs in declaration order.
 */
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    public class CustomerOrderCollectionVO
    {
        private string COI;//品种Id
        private string BUA;//买方向均价
        private string BUF;//买方向浮动盈亏
        private string BUQ;//买方向交易数量
        private string BUH;//买方向持仓总额
        private string SEA;//卖方向均价
        private string SEF;//卖方向浮动盈亏
        private string SEQ;//卖方向交易数量
        private string SEH;//卖方向持仓总额
        private string JTC;//净头寸
        private string F;//浮动盈亏
        /// <summary>
        /// Unassigned fields show as empty pairs, so a record with only COI set to X gives
        /// "&lt;COI&gt;X&lt;/COI&gt;&lt;BUA&gt;&lt;/BUA&gt;" and so on through
        /// "&lt;F&gt;&lt;/F&gt;".
        /// </summary>
        public override string ToString()
        {
            StringBuilder obStr = new StringBuilder();
            obStr.Append("<COI>" + COI + "</COI>");
            obStr.Append("<BUA>" + BUA + "</BUA>");
            obStr.Append("<BUF>" + BUF + "</BUF>");
            obStr.Append("<BUQ>" + BUQ + "</BUQ>");
            obStr.Append("<BUH>" + BUH + "</BUH>");
            obStr.Append("<SEA>" + SEA + "</SEA>");
            obStr.Append("<SEF>" + SEF + "</SEF>");
            obStr.Append("<SEQ>" + SEQ + "</SEQ>");
            obStr.Append("<SEH>" + SEH + "</SEH>");
            obStr.Append("<JTC>" + JTC + "</JTC>");
            obStr.Append("<F>" + F + "</F>");
            return obStr.ToString();
        }
        /// <summary>品种编号</summary>
        public string CommodityID
        {
            get { return COI; }
        }
        /// <summary>买方向均价(持仓价)</summary>
        public double BuyAvgPricepHoldPrice
        {
            get { return ConvertType.StrToDouble(BUA); }
        }
        /// <summary>买方向持仓总额</summary>
        public double BuyHoldAmount
        {
            get { return ConvertType.StrToDouble(BUH); }
        }
        /// <summary>买方向交易数量(持仓量)</summary>
        public long BuyQuantity
        {
            // Quantities are parsed as long and money values as double: BuyQuantity and
            // SellQuantity go through StrToLong, while average prices, amounts and profits use
            // StrToDouble.
            get { return ConvertType.StrToLong(BUQ); }
        }
        /// <summary>买方向浮动盈亏</summary>
        public double BuyProfitLoss
        {
            get { return ConvertType.StrToDouble(BUF); }
        }
        /// <summary>卖方向均价</summary>
        public double SellAverageHoldPrice
        {
            get { return ConvertType.StrToDouble(SEA); }
        }
        /// <summary>卖方向持仓总额</summary>
        public double SellHolDAmount
        {
            get { return ConvertType.StrToDouble(SEH); }
        }
        /// <summary>卖方向交易数量</summary>
        public long SellQuantity
        {
            get { return ConvertType.StrToLong(SEQ); }
        }
        /// <summary>卖方向浮动盈亏</summary>
        public double SellProfitLoss
        {
            get { return ConvertType.StrToDouble(SEF); }
        }
        /// <summary>净头寸</summary>
        public long JingTouCun
        {
            // Parsed from JTC, not computed from BuyQuantity and SellQuantity, so it agrees with
            // them only if the stored texts agree.
            get { return ConvertType.StrToLong(JTC); }
        }
        /// <summary>浮动盈亏合计（已经扣除交易、 交收手续费）</summary>
        public double ProfitLoss
        {
            // Reads F directly rather than summing BuyProfitLoss and SellProfitLoss.
            get { return ConvertType.StrToDouble(F); }
        }
    }
}
