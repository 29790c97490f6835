/*
 * Defines the ratio-allocation query, whose text is only the UserRequestVO banner, U and SI, since
 * it adds no fields of its own.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:比例配售查询请求
    /// </summary>
    public class IssueRatioassignQueryRequestVO : UserRequestVO
    {
        /// <summary>
        /// Creates a new reply object on each call.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new IssueRatioassignQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.ratioassign_query.ToString();
        }
    }
}
