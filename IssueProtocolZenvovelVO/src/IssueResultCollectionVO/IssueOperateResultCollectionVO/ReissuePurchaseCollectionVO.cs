/*
 * Base for the reissue application and reissue trade records shown here. Each subclass adds its
 * own private fields and appends them after this class's ToString output. The three base strings
 * are returned unparsed.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    using System.Text;

    /// <summary>
    /// 再发行申购、成交记录共用的字段：申购编号、发行方案编号、商品代码（字段由 CommunicateInterface 按元素名填写，含基类的私有字段）
    /// </summary>
    public class ReissuePurchaseCollectionVO
    {
        private string PI;            //申购编号
        private string IPI;           //发行方案编号
        private string COI;           //商品代码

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
        /// Produces the leading part of both subclasses' output, so any change to the tags here
        /// changes theirs as well.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<PI>" + this.PI + "</PI>");
            sb.Append("<IPI>" + this.IPI + "</IPI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            return sb.ToString();
        }
    }
}
