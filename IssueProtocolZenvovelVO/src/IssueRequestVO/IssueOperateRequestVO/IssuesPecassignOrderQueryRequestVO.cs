/*
 * Defines the directed-allocation order query, which adds no fields, so its text holds only the
 * banner, user ID and session number.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:定向配售委托查询请求
    /// </summary>
    public class IssuesPecassignOrderQueryRequestVO : UserRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new IssueSpecassignOrderQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            // Protocol text comes from the specassign_order_query enum member name.
            protocolName = EProtocolName.specassign_order_query.ToString();
        }
    }
}
