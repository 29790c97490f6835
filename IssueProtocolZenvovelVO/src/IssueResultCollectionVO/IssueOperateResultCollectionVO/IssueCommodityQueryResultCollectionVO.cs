/*
 * Four-field record row stored as raw strings. The string properties return the stored fields
 * directly, IssuePrice parses P into a double on each read, and ToString emits every raw field as
 * an element named after it.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 发行商品记录
    /// </summary>
    public class IssueCommodityQueryResultCollectionVO
    {
        private string COI;           //商品代码
        private string CN;            //商品名称
        private string TPI;           //方案编号
        private string P;             //发行价

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get { return this.CN; }
        }

        /// <summary>
        /// 方案编号
        /// </summary>
        public string TrustPlanID
        {
            // Returned as the raw string with no parsing, so identifier text keeps any leading
            // zeros or other formatting.
            get { return this.TPI; }
        }

        /// <summary>
        /// 发行价
        /// </summary>
        public double IssuePrice
        {
            // Parsed through ConvertType.StrToDouble on every read; ToString still shows the
            // original P text, so both forms can be compared when tracing.
            get { return ConvertType.StrToDouble(this.P); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Elements are written in field order, COI, CN, TPI, P, with no separator. A null
            // field concatenates as an empty string, giving an empty element such as "<CN></CN>".
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<CN>" + this.CN + "</CN>");
            sb.Append("<TPI>" + this.TPI + "</TPI>");
            sb.Append("<P>" + this.P + "</P>");
            return sb.ToString();
        }
    }
}
