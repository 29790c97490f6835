/*
 * Holds one ratio-allotment row: an id, a code, an allottable quantity, a confirmed quantity and a
 * price, all as raw strings. The two quantities and the price are parsed only when read. ToString
 * echoes the raw strings.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 比例配售查询记录
    /// </summary>
    public class SaleRatioassignQueryResultCollectionVO
    {
        /// <summary>
        /// No code in this class assigns these fields; it only reads them.
        /// </summary>
        private string AI; //配售号
        private string COI; //商品代码
        private string AQ; //可配售数量
        private string SQ; //已确认数量
        private string P; //配售价格

        /// <summary>
        /// 配售号
        /// </summary>
        public string AssignID
        {
            get { return this.AI; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 可配售数量
        /// </summary>
        public long AssignQty
        {
            // AQ is parsed on its own here. This class does not check it against SQ, so SureQty
            // can exceed AssignQty if the strings say so.
            get { return ConvertType.StrToLong(this.AQ); }
        }

        /// <summary>
        /// 已确认数量
        /// </summary>
        public long SureQty
        {
            // SQ is parsed independently through ConvertType on each read.
            get { return ConvertType.StrToLong(this.SQ); }
        }

        /// <summary>
        /// 配售价格
        /// </summary>
        public double Price
        {
            // P is parsed as double on each read.
            get { return ConvertType.StrToDouble(this.P); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // AI, AQ, SQ and P keep their raw text. For example AQ "300" and SQ "120" give
            // "<AQ>300</AQ><SQ>120</SQ>".
            sb.Append("<AI>" + this.AI + "</AI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<AQ>" + this.AQ + "</AQ>");
            sb.Append("<SQ>" + this.SQ + "</SQ>");
            sb.Append("<P>" + this.P + "</P>");
            return sb.ToString();
        }
    }
}
