/*
 * Holds one historical-price point: a code, a time string and a price string. Only the price is
 * converted, to double on read. ToString echoes the three raw strings in tags.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 商品历史价格查询记录
    /// </summary>
    public class SaleCommodityHispriceQueryResultCollectionVO
    {
        /// <summary>
        /// No code in this class assigns these fields; it only reads them.
        /// </summary>
        private string COI; //商品代码
        private string T; //时间
        private string P; //价格

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 时间
        /// </summary>
        public string PriceTime
        {
            // The time is returned as the stored string and is never parsed into a date type.
            get { return this.T; }
        }

        /// <summary>
        /// 价格
        /// </summary>
        public double Price
        {
            get { return ConvertType.StrToDouble(this.P); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The output keeps the raw text. T "09:30" and P "12.5" give
            // "<T>09:30</T><P>12.5</P>".
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<T>" + this.T + "</T>");
            sb.Append("<P>" + this.P + "</P>");
            return sb.ToString();
        }
    }
}
