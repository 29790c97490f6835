/*
 * Defines the reissue subscription query; it declares no fields, so only the UserRequestVO banner,
 * U and SI are sent.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:再发行申购查询请求
    /// </summary>
    public class ReissueApplyQueryRequestVO : UserRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            // Makes a new reply object on every call.
            return new ReissueApplyQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.reissue_apply_query.ToString();
        }
    }
}
