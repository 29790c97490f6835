/*
 * Defines the trust-application query, which sends just the UserRequestVO banner, U and SI because
 * it declares no fields.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:托管申请查询请求
    /// </summary>
    public class IssueTrustapplyQueryRequestVO : UserRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new IssueTrustapplyQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            // The enum's member name, trustapply_query, is the protocol text.
            protocolName = EProtocolName.trustapply_query.ToString();
        }
    }
}
