/*
 * Holds one transfer application record. It keeps the application number, commodity code,
 * quantity, receiving party type and ID, and status as strings. Only TransferQty is converted,
 * parsed to a long on each read. The receiving party type stays a string, so any code comparing it
 * must compare text. ToString lists every raw field as a tagged element in declaration order.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 过户申请记录
    /// </summary>
    public class IssueTransferQueryResultCollectionVO
    {
        private string TAI;           //过户申请号
        private string COI;           //商品代码
        private string TQ;            //过户数量
        private string ABT;           //受让方类型
        private string ABI;           //受让方代码
        private string STA;           //状态

        /// <summary>
        /// 过户申请号
        /// </summary>
        public string TransferApplyID
        {
            get { return this.TAI; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 过户数量
        /// </summary>
        public long TransferQty
        {
            // Parsed from TQ on every read. The other five getters return their strings as stored.
            get { return ConvertType.StrToLong(this.TQ); }
        }

        /// <summary>
        /// 受让方类型
        /// </summary>
        public string AcceptBelongerType
        {
            // Returned as the stored string with no numeric conversion, unlike the quantity.
            get { return this.ABT; }
        }

        /// <summary>
        /// 受让方代码
        /// </summary>
        public string AcceptBelongerID
        {
            get { return this.ABI; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get { return this.STA; }
        }

        /// <summary>
        /// Emits TAI, COI, TQ, ABT, ABI and STA in that order. For TQ "50" and ABT "2", the output
        /// contains &lt;TQ&gt;50&lt;/TQ&gt;&lt;ABT&gt;2&lt;/ABT&gt;, and a null field yields an
        /// empty element.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<TAI>" + this.TAI + "</TAI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<TQ>" + this.TQ + "</TQ>");
            sb.Append("<ABT>" + this.ABT + "</ABT>");
            sb.Append("<ABI>" + this.ABI + "</ABI>");
            sb.Append("<STA>" + this.STA + "</STA>");
            return sb.ToString();
        }
    }
}
