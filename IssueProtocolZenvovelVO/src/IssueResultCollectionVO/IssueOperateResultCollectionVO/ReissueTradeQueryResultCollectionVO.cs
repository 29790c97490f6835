namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 再发行成交记录
    /// </summary>
    public class ReissueTradeQueryResultCollectionVO
    {
        private string PI;            //申购编号
        private string IPI;           //发行方案编号
        private string COI;           //商品代码
        private string TQ;            //成交数量
        private string P;             //价格

        /// <summary>
        /// 申购编号
        /// </summary>
        public string PurchaseID
        {
            get { return this.PI; }
        }

        /// <summary>
        /// 发行方案编号
        /// </summary>
        public string IssuePlanID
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
        /// 成交数量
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

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<PI>" + this.PI + "</PI>");
            sb.Append("<IPI>" + this.IPI + "</IPI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<TQ>" + this.TQ + "</TQ>");
            sb.Append("<P>" + this.P + "</P>");
            return sb.ToString();
        }
    }
}
