/*
 * Holds one subscription allotment record as raw strings. TradeQty and Price parse their stored
 * text to long and double each time they are read. ToString echoes the unparsed text inside tags
 * named after the fields.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 申购中签记录
    /// </summary>
    public class IssuePurchasetradeQueryResultCollectionVO
    {
        private string PI;            //申购编号
        private string COI;           //商品代码
        private string TQ;            //中签数量
        private string P;             //价格

        /// <summary>
        /// 申购编号
        /// </summary>
        public string PurchaseID
        {
            get { return this.PI; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 中签数量
        /// </summary>
        public long TradeQty
        {
            get { return ConvertType.StrToLong(this.TQ); }
        }

        /// <summary>
        /// 价格
        /// </summary>
        public double Price
        {
            get { return ConvertType.StrToDouble(this.P); }
        }

        /// <summary>
        /// For PI "A1", COI "C1", TQ "100" and P "5.2", this returns
        /// &lt;PI&gt;A1&lt;/PI&gt;&lt;COI&gt;C1&lt;/COI&gt;&lt;TQ&gt;100&lt;/TQ&gt;&lt;P&gt;5.2&lt;/P&gt;.
        /// A null field becomes an empty element.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<PI>" + this.PI + "</PI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<TQ>" + this.TQ + "</TQ>");
            sb.Append("<P>" + this.P + "</P>");
            return sb.ToString();
        }
    }
}
