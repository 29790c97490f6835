/*
 * Two-field record row kept as raw strings: the quantity property parses EQ through ConvertType on
 * each read. ToString echoes both raw values as elements named after the fields.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 可交收、可转让持仓查询记录
    /// </summary>
    public class EnableQtyCollectionVO
    {
        private string COI;           //商品代码
        private string EQ;            //可交收数量

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 可交收数量
        /// </summary>
        public long EnableQty
        {
            // Conversion happens on every read; what an empty or non-numeric EQ yields is decided
            // by ConvertType.StrToLong.
            get { return ConvertType.StrToLong(this.EQ); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // For example, COI "C1" and EQ "10" give "<COI>C1</COI><EQ>10</EQ>"; a null field
            // prints as an empty element.
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<EQ>" + this.EQ + "</EQ>");
            return sb.ToString();
        }
    }
}
