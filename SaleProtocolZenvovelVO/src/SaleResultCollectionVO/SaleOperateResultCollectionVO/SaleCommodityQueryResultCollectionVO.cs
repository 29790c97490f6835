using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 发行商品查询记录
    /// </summary>
    public class SaleCommodityQueryResultCollectionVO
    {
        private string TPI; //托管计划号
        private string COI; //商品代码
        private string P; //发行价格
        private string Q; //发行数量
        private string SQ; //已申购数量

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
            get { return ConvertType.StrToDouble(this.P); }
        }

        /// <summary>
        /// 发行数量
        /// </summary>
        public long Quantity
        {
            get { return ConvertType.StrToLong(this.Q); }
        }

        /// <summary>
        /// 已申购数量
        /// </summary>
        public long SoldQty
        {
            get { return ConvertType.StrToLong(this.SQ); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<TPI>" + this.TPI + "</TPI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<P>" + this.P + "</P>");
            sb.Append("<Q>" + this.Q + "</Q>");
            sb.Append("<SQ>" + this.SQ + "</SQ>");
            return sb.ToString();
        }
    }
}
