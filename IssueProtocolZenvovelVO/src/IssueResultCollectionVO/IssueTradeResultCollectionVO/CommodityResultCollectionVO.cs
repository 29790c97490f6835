/*
 * Holds one commodity information record: code, name, reference price and status, stored as
 * strings. Only Price is converted, parsed to a double on every read. ToString prints the four raw
 * strings inside tags named after the fields.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 商品信息记录
    /// </summary>
    public class CommodityResultCollectionVO
    {
        private string COI;           //商品代码
        private string CN;            //商品名称
        private string P;             //参考价
        private string ST;            //商品状态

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
        /// 参考价
        /// </summary>
        public double Price
        {
            get { return ConvertType.StrToDouble(this.P); }
        }

        /// <summary>
        /// 商品状态
        /// </summary>
        public string Status
        {
            get { return this.ST; }
        }

        /// <summary>
        /// For COI "C1", CN "N", P "9.9" and ST "1", this returns
        /// &lt;COI&gt;C1&lt;/COI&gt;&lt;CN&gt;N&lt;/CN&gt;&lt;P&gt;9.9&lt;/P&gt;&lt;ST&gt;1&lt;/ST&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<CN>" + this.CN + "</CN>");
            sb.Append("<P>" + this.P + "</P>");
            sb.Append("<ST>" + this.ST + "</ST>");
            return sb.ToString();
        }
    }
}
