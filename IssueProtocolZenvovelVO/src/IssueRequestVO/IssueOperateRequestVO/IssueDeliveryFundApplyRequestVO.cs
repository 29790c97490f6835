/*
 * Queries delivery funds using the same fields as a delivery application but with no verification
 * code.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:交收资金查询请求
    /// </summary>
    public class IssueDeliveryFundApplyRequestVO : DeliveryRequestVO
    {
        /// <summary>
        /// The reply is read into an IssueDeliveryFundApplyResponseVO.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new IssueDeliveryFundApplyResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_fund_apply.ToString();
        }
    }
}
