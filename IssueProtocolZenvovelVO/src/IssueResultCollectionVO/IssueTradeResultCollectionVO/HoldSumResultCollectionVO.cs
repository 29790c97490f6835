/*
 * Holds one position summary per commodity and direction: code, buy/sell direction, quantity and
 * average price, as strings. The direction is parsed to a short, the quantity to a long and the
 * average price to a double, each on every read. ToString prints the raw strings in tags named
 * after the fields.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 持仓汇总记录
    /// </summary>
    public class HoldSumResultCollectionVO
    {
        private string COI;           //商品代码
        private string BS;            //买卖方向
        private string HQ;            //持仓数量
        private string AP;            //持仓均价

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BSFlag
        {
            get { return ConvertType.StrToShort(this.BS); }
        }

        /// <summary>
        /// 持仓数量
        /// </summary>
        public long HoldQty
        {
            get { return ConvertType.StrToLong(this.HQ); }
        }

        /// <summary>
        /// 持仓均价
        /// </summary>
        public double AvgPrice
        {
            get { return ConvertType.StrToDouble(this.AP); }
        }

        /// <summary>
        /// For COI "C1", BS "2", HQ "30" and AP "5.25", this returns
        /// &lt;COI&gt;C1&lt;/COI&gt;&lt;BS&gt;2&lt;/BS&gt;&lt;HQ&gt;30&lt;/HQ&gt;&lt;AP&gt;5.25&lt;/AP&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<BS>" + this.BS + "</BS>");
            sb.Append("<HQ>" + this.HQ + "</HQ>");
            sb.Append("<AP>" + this.AP + "</AP>");
            return sb.ToString();
        }
    }
}
