/*
 * Extends TrustPlanCollectionVO with one more raw field, a subscribed quantity. It appends that
 * field to the base's tagged text.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 发行商品查询记录
    /// </summary>
    public class SaleCommodityQueryResultCollectionVO : TrustPlanCollectionVO
    {
        private string SQ; //已申购数量

        /// <summary>
        /// 已申购数量
        /// </summary>
        public long SoldQty
        {
            get { return ConvertType.StrToLong(this.SQ); }
        }

        public override string ToString()
        {
            // The base ToString output comes first, so the SQ tag always follows every base tag.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<SQ>" + this.SQ + "</SQ>");
            return sb.ToString();
        }
    }
}
