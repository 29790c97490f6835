/*
 * Queries purchase orders, sending only what UserRequestVO carries.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:申购查询请求
    /// </summary>
    public class IssuePurchaseorderQueryRequestVO : UserRequestVO
    {
        /// <summary>
        /// The reply is read into an IssuePurchaseorderQueryResponseVO.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new IssuePurchaseorderQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.purchaseorder_query.ToString();
        }
    }
}
