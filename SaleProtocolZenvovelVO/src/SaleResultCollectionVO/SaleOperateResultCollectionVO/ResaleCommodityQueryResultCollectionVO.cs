/*
 * Holds one resale-commodity row with a plan id, a code, a price and a quantity as raw strings.
 * Price and quantity are parsed only when read, and ToString echoes the raw strings in tags.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 二次发售商品查询记录
    /// </summary>
    public class ResaleCommodityQueryResultCollectionVO
    {
        /// <summary>
        /// No code in this class assigns these fields; it only reads them.
        /// </summary>
        private string IPI; //发售计划号
        private string COI; //商品代码
        private string P; //发售价格
        private string Q; //发售数量

        /// <summary>
        /// 发售计划号
        /// </summary>
        public string SalePlanID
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
        /// 发售价格
        /// </summary>
        public double Price
        {
            // P is parsed as double on each read, and Quantity below parses Q as long in the same
            // way.
            get { return ConvertType.StrToDouble(this.P); }
        }

        /// <summary>
        /// 发售数量
        /// </summary>
        public long Quantity
        {
            get { return ConvertType.StrToLong(this.Q); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The tags follow field order, IPI, COI, P then Q. A null field produces an empty tag
            // pair.
            sb.Append("<IPI>" + this.IPI + "</IPI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<P>" + this.P + "</P>");
            sb.Append("<Q>" + this.Q + "</Q>");
            return sb.ToString();
        }
    }
}
