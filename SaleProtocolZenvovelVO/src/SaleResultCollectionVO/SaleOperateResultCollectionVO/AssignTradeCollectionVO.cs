/*
 * Holds one allotment-trade row as four raw strings, exposed through get-only properties. Quantity
 * and price are parsed only when they are read. ToString rebuilds a tagged text from the raw
 * strings. SaleRadiotradeQueryResultCollectionVO and SaleSpecassignTradeQueryResultCollectionVO
 * reuse this shape unchanged.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 配售成交查询记录
    /// </summary>
    public class AssignTradeCollectionVO
    {
        /// <summary>
        /// No code in this class assigns these fields; it only reads them.
        /// </summary>
        private string AI; //配售号
        private string COI; //商品代码
        private string TQ; //成交数量
        private string TP; //成交价格

        /// <summary>
        /// 配售号
        /// </summary>
        public string AssignID
        {
            get { return this.AI; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        public long TradeQty
        {
            // ConvertType runs on every read, and the stored text itself is never changed.
            get { return ConvertType.StrToLong(this.TQ); }
        }

        /// <summary>
        /// 成交价格
        /// </summary>
        public double TradePrice
        {
            get { return ConvertType.StrToDouble(this.TP); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Each field is wrapped in a tag named after it, in declaration order. For example AI
            // "7" and COI "X" give "<AI>7</AI><COI>X</COI>...", and a null field gives an empty
            // tag.
            sb.Append("<AI>" + this.AI + "</AI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<TQ>" + this.TQ + "</TQ>");
            sb.Append("<TP>" + this.TP + "</TP>");
            return sb.ToString();
        }
    }
}
