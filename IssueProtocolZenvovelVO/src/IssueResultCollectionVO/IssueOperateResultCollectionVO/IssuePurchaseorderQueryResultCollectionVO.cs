/*
 * Holds one subscription record as raw strings behind read-only properties. Only the quantity is
 * converted, to a long on each read; the IDs and status are returned exactly as stored. ToString
 * writes the stored strings back out inside tags named after the fields, so it shows the text that
 * was held rather than any parsed value.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 申购记录
    /// </summary>
    public class IssuePurchaseorderQueryResultCollectionVO
    {
        private string PI;            //申购编号
        private string TPI;           //方案编号
        private string COI;           //商品代码
        private string IQ;            //申购数量
        private string STA;           //状态

        /// <summary>
        /// 申购编号
        /// </summary>
        public string PurchaseID
        {
            get { return this.PI; }
        }

        /// <summary>
        /// 方案编号
        /// </summary>
        public string TrustPlanID
        {
            get { return this.TPI; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 申购数量
        /// </summary>
        public long IssueQty
        {
            // Parsed from IQ with ConvertType.StrToLong on every read. The string itself is left
            // untouched, so ToString still prints the original text.
            get { return ConvertType.StrToLong(this.IQ); }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get { return this.STA; }
        }

        /// <summary>
        /// Tags follow field declaration order. A null field is concatenated as empty text, so an
        /// unset STA comes out as &lt;STA&gt;&lt;/STA&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<PI>" + this.PI + "</PI>");
            sb.Append("<TPI>" + this.TPI + "</TPI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<IQ>" + this.IQ + "</IQ>");
            sb.Append("<STA>" + this.STA + "</STA>");
            return sb.ToString();
        }
    }
}
