namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 再发行申购记录
    /// </summary>
    public class ReissueApplyQueryResultCollectionVO
    {
        private string PI;            //申购编号
        private string IPI;           //发行方案编号
        private string COI;           //商品代码
        private string AQ;            //申购数量
        private string STA;           //状态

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
        /// 申购数量
        /// </summary>
        public long ApplyQty
        {
            get { return ConvertType.StrToLong(this.AQ); }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get { return this.STA; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<PI>" + this.PI + "</PI>");
            sb.Append("<IPI>" + this.IPI + "</IPI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<AQ>" + this.AQ + "</AQ>");
            sb.Append("<STA>" + this.STA + "</STA>");
            return sb.ToString();
        }
    }
}
