/*
 * Queries holdings that can be delivered, sending only what UserRequestVO carries.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:可交收持仓查询请求
    /// </summary>
    public class IssueEnableDeliveryQueryRequestVO : UserRequestVO
    {
        /// <summary>
        /// The reply is read into an IssueEnableDeliveryQueryResponseVO.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new IssueEnableDeliveryQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.enable_delivery_query.ToString();
        }
    }
}
