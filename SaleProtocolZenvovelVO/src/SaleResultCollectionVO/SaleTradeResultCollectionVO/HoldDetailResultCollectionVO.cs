/*
 * Holds one 持仓明细 record as six strings. On each read, ConvertType parses the number and quantity
 * to long, the direction to short and the price to double. The commodity code and opening time
 * come back unchanged. ToString prints the raw strings as tag pairs in field order.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    /// <summary>
    /// 持仓明细查询记录
    /// </summary>
    public class HoldDetailResultCollectionVO
    {
        private string HN; //持仓单号
        private string COI; //商品代码
        private string BS; //买卖方向
        private string HQ; //持有数量
        private string HP; //持仓价
        /// <summary>
        /// The opening time stays text, and no member parses it into a date.
        /// </summary>
        private string OT; //开仓时间

        /// <summary>
        /// 持仓单号
        /// </summary>
        public long HoldNo
        {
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
        public short BuySell
        {
            get { return ConvertType.StrToShort(this.BS); }
        }

        /// <summary>
        /// 持有数量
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
        /// 开仓时间
        /// </summary>
        public string OpenTime
        {
            get { return this.OT; }
        }

        /// <summary>
        /// Six tag pairs in the order HN, COI, BS, HQ, HP, OT. For example, HQ = "3" yields
        /// &lt;HQ&gt;3&lt;/HQ&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<HN>" + this.HN + "</HN>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<BS>" + this.BS + "</BS>");
            sb.Append("<HQ>" + this.HQ + "</HQ>");
            sb.Append("<HP>" + this.HP + "</HP>");
            sb.Append("<OT>" + this.OT + "</OT>");
            return sb.ToString();
        }
    }
}
