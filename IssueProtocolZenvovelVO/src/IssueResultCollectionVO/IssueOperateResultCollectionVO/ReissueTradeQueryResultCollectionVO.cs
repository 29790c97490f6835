/*
 * Extends the shared reissue purchase fields with a traded quantity and price. These are parsed to
 * long and double on each read, and appended as raw text after the base tags in ToString.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 再发行成交记录
    /// </summary>
    public class ReissueTradeQueryResultCollectionVO : ReissuePurchaseCollectionVO
    {
        private string TQ;            //成交数量
        private string P;             //价格

        /// <summary>
        /// 成交数量
        /// </summary>
        public long TradeQty
        {
            get { return ConvertType.StrToLong(this.TQ); }
        }

        /// <summary>
        /// 价格
        /// </summary>
        public double Price
        {
            get { return ConvertType.StrToDouble(this.P); }
        }

        public override string ToString()
        {
            // For TQ "100" and P "6.0", the result is the base PI, IPI and COI tags followed by
            // <TQ>100</TQ><P>6.0</P>.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<TQ>" + this.TQ + "</TQ>");
            sb.Append("<P>" + this.P + "</P>");
            return sb.ToString();
        }
    }
}
