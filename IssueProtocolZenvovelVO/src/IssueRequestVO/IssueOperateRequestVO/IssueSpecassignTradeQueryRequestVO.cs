/*
 * Defines the directed-allocation trade query, which adds no fields and so sends only the banner,
 * user ID and session number from UserRequestVO.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:定向配售成交查询请求
    /// </summary>
    public class IssueSpecassignTradeQueryRequestVO : UserRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new IssueSpecassignTradeQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            // The enum member's name becomes the protocol text, here specassign_trade_query.
            protocolName = EProtocolName.specassign_trade_query.ToString();
        }
    }
}
