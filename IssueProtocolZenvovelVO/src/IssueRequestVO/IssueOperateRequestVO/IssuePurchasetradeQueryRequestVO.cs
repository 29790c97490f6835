/*
 * Queries purchase results, sending only what UserRequestVO carries.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:申购中签查询请求
    /// </summary>
    public class IssuePurchasetradeQueryRequestVO : UserRequestVO
    {
        /// <summary>
        /// The reply is read into an IssuePurchasetradeQueryResponseVO.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new IssuePurchasetradeQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.purchasetrade_query.ToString();
        }
    }
}
