/*
 * Defines the trust-plan query; with no fields of its own, its text ends after the SI element
 * written by UserRequestVO.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:托管方案查询请求
    /// </summary>
    public class IssueTrustplanQueryRequestVO : UserRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            // Returns a fresh response per call.
            return new IssueTrustplanQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trustplan_query.ToString();
        }
    }
}
