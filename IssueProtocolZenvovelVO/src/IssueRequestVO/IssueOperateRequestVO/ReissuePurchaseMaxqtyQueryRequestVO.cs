/*
 * Builds the reissue maximum-quantity query, which sends only the issue plan number in IPI after
 * the UserRequestVO text; the reply type is ReissuePurchaseMaxqtyQueryResponseVO.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:再发行最大可申购数量查询请求
    /// </summary>
    public class ReissuePurchaseMaxqtyQueryRequestVO : UserRequestVO
    {
        private string IPI;           //发行方案编号

        public override string ToString()
        {
            // Unlike ReissueApplyRequestVO it omits AQ, so for IssuePlanID "P3" the tail is just
            // <IPI>P3</IPI>.
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<IPI>" + this.IPI + "</IPI>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new ReissuePurchaseMaxqtyQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            // Protocol text is the enum name reissue_purchase_maxqty_query.
            protocolName = EProtocolName.reissue_purchase_maxqty_query.ToString();
        }

        /// <summary>
        /// 发行方案编号
        /// </summary>
        public string IssuePlanID
        {
            get { return this.IPI; }
            set { this.IPI = value; }
        }
    }
}
