/*
 * Holds one 托管计划 record as four raw strings. ConvertType parses the price to a double and the
 * quantity to a long on each read, and ToString echoes the unconverted strings as tag pairs.
 * SaleTrustplanQueryResultCollectionVO derives from it without adding members, so it shares these
 * fields and this output.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 托管（发行）计划记录：计划号、商品代码、价格、数量
    /// </summary>
    public class TrustPlanCollectionVO
    {
        private string TPI; //托管计划号
        private string COI; //商品代码
        private string P; //发行价格
        private string Q; //数量

        /// <summary>
        /// 托管计划号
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
        /// 发行价格
        /// </summary>
        public double Price
        {
            // Price is parsed from P on every access, so the double is only as exact as the stored
            // text and ConvertType allow.
            get { return ConvertType.StrToDouble(this.P); }
        }

        /// <summary>
        /// 数量
        /// </summary>
        public long Quantity
        {
            get { return ConvertType.StrToLong(this.Q); }
        }

        /// <summary>
        /// Tag order TPI, COI, P, Q follows the field order. For example, Q = "10" prints as
        /// &lt;Q&gt;10&lt;/Q&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<TPI>" + this.TPI + "</TPI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<P>" + this.P + "</P>");
            sb.Append("<Q>" + this.Q + "</Q>");
            return sb.ToString();
        }
    }
}
