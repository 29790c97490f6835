/*
 * Extends the shared reissue purchase fields with an applied quantity and a status. ToString
 * appends these two to the base class's tagged output.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 再发行申购记录
    /// </summary>
    public class ReissueApplyQueryResultCollectionVO : ReissuePurchaseCollectionVO
    {
        private string AQ;            //申购数量
        private string STA;           //状态

        /// <summary>
        /// 申购数量
        /// </summary>
        public long ApplyQty
        {
            get { return ConvertType.StrToLong(this.AQ); }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get { return this.STA; }
        }

        public override string ToString()
        {
            // Starts from base.ToString(), so the result reads
            // <PI>…</PI><IPI>…</IPI><COI>…</COI><AQ>…</AQ><STA>…</STA> in that order.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<AQ>" + this.AQ + "</AQ>");
            sb.Append("<STA>" + this.STA + "</STA>");
            return sb.ToString();
        }
    }
}
