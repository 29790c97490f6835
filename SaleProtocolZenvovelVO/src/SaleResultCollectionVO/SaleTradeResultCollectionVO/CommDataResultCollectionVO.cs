/*
 * Holds one quote record: the commodity code as a string, and 买价, 卖价 and 最新价 as text that
 * ConvertType turns into doubles each time a price property is read. ToString writes the stored
 * text rather than the parsed doubles, so it shows exactly what the record holds.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    /// <summary>
    /// 商品行情查询记录
    /// </summary>
    public class CommDataResultCollectionVO
    {
        private string COI; //商品代码
        private string B; //买价
        /// <summary>
        /// S backs SellPrice here, not a status field as in other records that use the same short
        /// name.
        /// </summary>
        private string S; //卖价
        private string LT; //最新价

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 买价
        /// </summary>
        public double BuyPrice
        {
            get { return ConvertType.StrToDouble(this.B); }
        }

        /// <summary>
        /// 卖价
        /// </summary>
        public double SellPrice
        {
            get { return ConvertType.StrToDouble(this.S); }
        }

        /// <summary>
        /// 最新价
        /// </summary>
        public double LastPrice
        {
            get { return ConvertType.StrToDouble(this.LT); }
        }

        /// <summary>
        /// Tag order COI, B, S, LT follows the field order. A null price prints as an empty pair
        /// such as &lt;LT&gt;&lt;/LT&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<B>" + this.B + "</B>");
            sb.Append("<S>" + this.S + "</S>");
            sb.Append("<LT>" + this.LT + "</LT>");
            return sb.ToString();
        }
    }
}
