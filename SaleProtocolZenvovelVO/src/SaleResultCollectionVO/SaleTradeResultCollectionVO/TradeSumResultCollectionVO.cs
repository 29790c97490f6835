/*
 * Holds one 成交汇总 row as four strings. ConvertType parses the direction to short, the traded
 * quantity to long and the average price to double on each read, and the commodity code is
 * returned unchanged. ToString echoes the raw strings in field order.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    /// <summary>
    /// 成交汇总查询记录
    /// </summary>
    public class TradeSumResultCollectionVO
    {
        private string COI; //商品代码
        private string BS; //买卖方向
        private string TQ; //成交数量
        /// <summary>
        /// TP here holds the average traded price and backs AvgTradePrice.
        /// </summary>
        private string TP; //成交均价

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            get { return ConvertType.StrToShort(this.BS); }
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        public long TradeQty
        {
            get { return ConvertType.StrToLong(this.TQ); }
        }

        /// <summary>
        /// 成交均价
        /// </summary>
        public double AvgTradePrice
        {
            get { return ConvertType.StrToDouble(this.TP); }
        }

        /// <summary>
        /// Writes COI, BS, TQ, TP as tag pairs. A null field appears as an empty pair such as
        /// &lt;TP&gt;&lt;/TP&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<BS>" + this.BS + "</BS>");
            sb.Append("<TQ>" + this.TQ + "</TQ>");
            sb.Append("<TP>" + this.TP + "</TP>");
            return sb.ToString();
        }
    }
}
