/*
 * Holds one position detail record: position number, commodity code, direction, quantity, price
 * and time, all as strings. Number, direction and quantity are parsed to long, short and long, and
 * the price to a double, on every read. The time stays a string, so no date parsing or format
 * check happens here. ToString lists the six raw strings in field-named tags.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 持仓明细记录
    /// </summary>
    public class HoldDetailResultCollectionVO
    {
        private string HN;            //持仓单号
        private string COI;           //商品代码
        private string BS;            //买卖方向
        private string HQ;            //持仓数量
        private string HP;            //持仓价
        private string HT;            //持仓时间

        /// <summary>
        /// 持仓单号
        /// </summary>
        public long HoldNo
        {
            // Exposed as a long parsed from HN each time it is read. The raw string remains what
            // ToString prints.
            get { return ConvertType.StrToLong(this.HN); }
        }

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
        /// 持仓价
        /// </summary>
        public double HoldPrice
        {
            get { return ConvertType.StrToDouble(this.HP); }
        }

        /// <summary>
        /// 持仓时间
        /// </summary>
        public string HoldTime
        {
            // Returned exactly as stored, with no conversion to a date type.
            get { return this.HT; }
        }

        /// <summary>
        /// For HN "1", BS "1", HQ "10", HP "4.5" and HT "T", the output is
        /// &lt;HN&gt;1&lt;/HN&gt;&lt;COI&gt;…&lt;/COI&gt;&lt;BS&gt;1&lt;/BS&gt;&lt;HQ&gt;10&lt;/HQ&gt;&lt;HP&gt;4.5&lt;/HP&gt;&lt;HT&gt;T&lt;/HT&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<HN>" + this.HN + "</HN>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<BS>" + this.BS + "</BS>");
            sb.Append("<HQ>" + this.HQ + "</HQ>");
            sb.Append("<HP>" + this.HP + "</HP>");
            sb.Append("<HT>" + this.HT + "</HT>");
            return sb.ToString();
        }
    }
}
