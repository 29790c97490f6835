/*
 * Lists delivery applications, sending only what UserRequestVO carries.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:交收申请查询请求
    /// </summary>
    public class IssueDeliveryQueryRequestVO : UserRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new IssueDeliveryQueryResponseVO();
        }

        /// <summary>
        /// This name becomes the REQ name attribute for this request.
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_query.ToString();
        }
    }
}
