/*
 * Confirms the delivery application named by the inherited DAI field.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:交收确认请求
    /// </summary>
    public class IssueDeliverySureRequestVO : DeliveryApplyIDRequestVO
    {
        /// <summary>
        /// The reply is read into an IssueDeliverySureResponseVO.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new IssueDeliverySureResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_sure.ToString();
        }
    }
}
