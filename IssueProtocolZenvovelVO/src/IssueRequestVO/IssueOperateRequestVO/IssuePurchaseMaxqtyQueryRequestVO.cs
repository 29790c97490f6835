/*
 * Asks for the largest subscribable quantity under one trust plan, sending the plan number after
 * the UserRequestVO fields.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:最大可申购数量查询请求
    /// </summary>
    public class IssuePurchaseMaxqtyQueryRequestVO : UserRequestVO
    {
        /// <summary>
        /// Sent as the TPI element; if left null it is still sent, as an empty element.
        /// </summary>
        private string TPI;           //托管方案编号

        /// <summary>
        /// Display text only; HttpCommunicate builds the real body from the fields.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<TPI>" + this.TPI + "</TPI>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssuePurchaseMaxqtyQueryResponseVO();
        }

        /// <summary>
        /// Runs during base construction, so TPI is still null at that point.
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.purchase_maxqty_query.ToString();
        }

        /// <summary>
        /// 托管方案编号
        /// </summary>
        public string TrustPlanID
        {
            get { return this.TPI; }
            set { this.TPI = value; }
        }
    }
}
