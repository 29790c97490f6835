/*
 * Revokes the delivery application named by the DAI field inherited from DeliveryApplyIDRequestVO.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:交收申请撤销请求
    /// </summary>
    public class IssueDeliveryRevokeRequestVO : DeliveryApplyIDRequestVO
    {
        /// <summary>
        /// The reply is read into an IssueDeliveryRevokeResponseVO.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new IssueDeliveryRevokeResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_revoke.ToString();
        }
    }
}
