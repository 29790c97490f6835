/*
 * One record row whose fields all stay as the raw strings received. The numeric properties parse
 * those strings on every read through ConvertType, while ToString writes the raw text back.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 配售成交查询记录
    /// </summary>
    public class AssignTradeCollectionVO
    {
        private string AI;            //配售编号
        private string COI;           //商品代码
        private string TQ;            //成交数量
        private string P;             //价格

        /// <summary>
        /// 配售编号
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
        /// 成交数量
        /// </summary>
        public long TradeQty
        {
            // Parsed anew on each access instead of cached, so repeated reads repeat the
            // conversion; TQ itself is never changed.
            get { return ConvertType.StrToLong(this.TQ); }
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
            // Each field becomes an element named after the field itself; a null field
            // concatenates as empty. For example, AI "A1", COI "C1", TQ "5" and P "2.5" give
            // "<AI>A1</AI><COI>C1</COI><TQ>5</TQ><P>2.5</P>".
            sb.Append("<AI>" + this.AI + "</AI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<TQ>" + this.TQ + "</TQ>");
            sb.Append("<P>" + this.P + "</P>");
            return sb.ToString();
        }
    }
}
