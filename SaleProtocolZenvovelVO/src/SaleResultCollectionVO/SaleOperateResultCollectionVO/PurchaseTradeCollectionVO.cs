/*
 * Holds one purchase-trade row as four raw strings. Quantity and price are parsed only when read,
 * and ToString echoes the raw strings in tags. ResaleTradeQueryResultCollectionVO and
 * SalePurchasetradeQueryResultCollectionVO inherit this class without adding anything.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 申购成交（中签）查询记录
    /// </summary>
    public class PurchaseTradeCollectionVO
    {
        /// <summary>
        /// No code in this class writes these fields; it only reads them.
        /// </summary>
        private string PI; //申购单号
        private string COI; //商品代码
        private string TQ; //成交（中签）数量
        private string TP; //成交（中签）价格

        /// <summary>
        /// 申购单号
        /// </summary>
        public string PurchaseID
        {
            get { return this.PI; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 成交（中签）数量
        /// </summary>
        public long TradeQty
        {
            // Parsed on each read, so the stored text stays as it was received.
            get { return ConvertType.StrToLong(this.TQ); }
        }

        /// <summary>
        /// 成交（中签）价格
        /// </summary>
        public double TradePrice
        {
            get { return ConvertType.StrToDouble(this.TP); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The output uses raw strings, not parsed numbers. TQ "10" and TP "2.50" appear as
            // "<TQ>10</TQ><TP>2.50</TP>", and a null field becomes an empty tag.
            sb.Append("<PI>" + this.PI + "</PI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<TQ>" + this.TQ + "</TQ>");
            sb.Append("<TP>" + this.TP + "</TP>");
            return sb.ToString();
        }
    }
}
