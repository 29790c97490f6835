/*
 * Holds one market quote for a commodity: code, latest price, bid, ask and traded volume, all kept
 * as strings. Each price getter parses its own field to a double on every read, and TotalQty
 * parses TQ to a long. ToString echoes the raw strings in field-named tags, so it reflects the
 * text received rather than parsed numbers.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 商品行情记录
    /// </summary>
    public class CommDataResultCollectionVO
    {
        private string COI;           //商品代码
        private string NP;            //最新价
        private string BP;            //买价
        private string SP;            //卖价
        private string TQ;            //成交量

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 最新价
        /// </summary>
        public double NewPrice
        {
            // Parsed from NP on each read. BuyPrice and SellPrice parse BP and SP the same way,
            // each independently.
            get { return ConvertType.StrToDouble(this.NP); }
        }

        /// <summary>
        /// 买价
        /// </summary>
        public double BuyPrice
        {
            get { return ConvertType.StrToDouble(this.BP); }
        }

        /// <summary>
        /// 卖价
        /// </summary>
        public double SellPrice
        {
            get { return ConvertType.StrToDouble(this.SP); }
        }

        /// <summary>
        /// 成交量
        /// </summary>
        public long TotalQty
        {
            get { return ConvertType.StrToLong(this.TQ); }
        }

        /// <summary>
        /// For NP "10.5", BP "10.4", SP "10.6" and TQ "300", the output after the COI tag is
        /// &lt;NP&gt;10.5&lt;/NP&gt;&lt;BP&gt;10.4&lt;/BP&gt;&lt;SP&gt;10.6&lt;/SP&gt;&lt;TQ&gt;300&lt;/TQ&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<NP>" + this.NP + "</NP>");
            sb.Append("<BP>" + this.BP + "</BP>");
            sb.Append("<SP>" + this.SP + "</SP>");
            sb.Append("<TQ>" + this.TQ + "</TQ>");
            return sb.ToString();
        }
    }
}
