/*
 * Carries one ratio placement record: placement number, commodity code, placeable and placed
 * quantities, and status, all kept as strings. The two quantity getters parse their own field to a
 * long on each read and do not depend on each other. ToString serializes the stored strings as
 * tagged elements in declaration order.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 比例配售记录
    /// </summary>
    public class IssueRatioassignQueryResultCollectionVO
    {
        private string AI;            //配售编号
        private string COI;           //商品代码
        private string MQ;            //可配售数量
        private string AQ;            //已配售数量
        private string STA;           //状态

        /// <summary>
        /// 配售编号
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
        /// 可配售数量
        /// </summary>
        public long MaxQty
        {
            // Parsed from MQ on every read. AssignQty parses AQ the same way, and no member here
            // relates the two values.
            get { return ConvertType.StrToLong(this.MQ); }
        }

        /// <summary>
        /// 已配售数量
        /// </summary>
        public long AssignQty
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

        /// <summary>
        /// For AI "X", COI "C", MQ "500", AQ "200" and STA "1", this gives
        /// &lt;AI&gt;X&lt;/AI&gt;&lt;COI&gt;C&lt;/COI&gt;&lt;MQ&gt;500&lt;/MQ&gt;&lt;AQ&gt;200&lt;/AQ&gt;&lt;STA&gt;1&lt;/STA&gt;.
        /// Null fields appear as empty elements.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<AI>" + this.AI + "</AI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<MQ>" + this.MQ + "</MQ>");
            sb.Append("<AQ>" + this.AQ + "</AQ>");
            sb.Append("<STA>" + this.STA + "</STA>");
            return sb.ToString();
        }
    }
}
