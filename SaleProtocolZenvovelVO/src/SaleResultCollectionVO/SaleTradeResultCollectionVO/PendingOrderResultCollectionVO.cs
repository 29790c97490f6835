/*
 * Holds one 挂单 record as five strings. The pending number and commodity code come back as text,
 * while ConvertType parses the direction to short, the price to double and the quantity to long on
 * each read. ToString echoes the raw strings in field order.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    /// <summary>
    /// 挂单明细查询记录
    /// </summary>
    public class PendingOrderResultCollectionVO
    {
        /// <summary>
        /// PendingNO returns this as a string with no numeric parse, unlike the long-typed numbers
        /// of the order and hold records.
        /// </summary>
        private string PN; //挂单号
        private string COI; //商品代码
        private string BS; //买卖方向
        private string P; //挂单价格
        private string Q; //挂单数量

        /// <summary>
        /// 挂单号
        /// </summary>
        public string PendingNO
        {
            get { return this.PN; }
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
        /// 挂单价格
        /// </summary>
        public double Price
        {
            get { return ConvertType.StrToDouble(this.P); }
        }

        /// <summary>
        /// 挂单数量
        /// </summary>
        public long Quantity
        {
            get { return ConvertType.StrToLong(this.Q); }
        }

        /// <summary>
        /// Five tag pairs, PN through Q. A null PN prints as &lt;PN&gt;&lt;/PN&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<PN>" + this.PN + "</PN>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<BS>" + this.BS + "</BS>");
            sb.Append("<P>" + this.P + "</P>");
            sb.Append("<Q>" + this.Q + "</Q>");
            return sb.ToString();
        }
    }
}
