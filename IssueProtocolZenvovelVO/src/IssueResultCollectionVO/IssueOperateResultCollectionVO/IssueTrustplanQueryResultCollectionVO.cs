/*
 * Holds one custody plan record: plan number, commodity code, issue price and plan remaining
 * quantity, stored as strings. Price parses P to a double and PlanQty parses PQ to a long, both on
 * every read. ToString echoes the raw strings in tags named after the fields.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 托管方案记录
    /// </summary>
    public class IssueTrustplanQueryResultCollectionVO
    {
        private string TPI;           //方案编号
        private string COI;           //商品代码
        private string P;             //发行价
        private string PQ;            //方案剩余数量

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
        /// 发行价
        /// </summary>
        public double Price
        {
            get { return ConvertType.StrToDouble(this.P); }
        }

        /// <summary>
        /// 方案剩余数量
        /// </summary>
        public long PlanQty
        {
            get { return ConvertType.StrToLong(this.PQ); }
        }

        /// <summary>
        /// For TPI "T1", COI "C1", P "3.5" and PQ "1000", this returns
        /// &lt;TPI&gt;T1&lt;/TPI&gt;&lt;COI&gt;C1&lt;/COI&gt;&lt;P&gt;3.5&lt;/P&gt;&lt;PQ&gt;1000&lt;/PQ&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<TPI>" + this.TPI + "</TPI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<P>" + this.P + "</P>");
            sb.Append("<PQ>" + this.PQ + "</PQ>");
            return sb.ToString();
        }
    }
}
