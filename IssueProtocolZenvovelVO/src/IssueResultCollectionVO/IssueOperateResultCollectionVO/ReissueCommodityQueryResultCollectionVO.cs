/*
 * Holds one reissue commodity record: issue plan number, commodity code, issue price and plan
 * remaining quantity, as strings. Price and PlanQty parse their text to double and long on each
 * read. ToString writes the raw strings back inside field-named tags.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 再发行商品记录
    /// </summary>
    public class ReissueCommodityQueryResultCollectionVO
    {
        private string IPI;           //发行方案编号
        private string COI;           //商品代码
        private string P;             //发行价
        private string PQ;            //方案剩余数量

        /// <summary>
        /// 发行方案编号
        /// </summary>
        public string IssuePlanID
        {
            get { return this.IPI; }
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
        /// For IPI "I1", COI "C1", P "2.5" and PQ "400", this yields
        /// &lt;IPI&gt;I1&lt;/IPI&gt;&lt;COI&gt;C1&lt;/COI&gt;&lt;P&gt;2.5&lt;/P&gt;&lt;PQ&gt;400&lt;/PQ&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<IPI>" + this.IPI + "</IPI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<P>" + this.P + "</P>");
            sb.Append("<PQ>" + this.PQ + "</PQ>");
            return sb.ToString();
        }
    }
}
