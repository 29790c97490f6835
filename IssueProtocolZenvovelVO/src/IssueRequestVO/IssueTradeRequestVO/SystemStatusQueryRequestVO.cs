/*
 * Requests the system status query with no fields of its own, so the payload is only the header, U
 * and SI. The reply type is SystemStatusQueryResponseVO under sysstatus_query.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

    /// <summary>
    /// 类:系统状态查询请求
    /// </summary>
    public class SystemStatusQueryRequestVO : TradeUserRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SystemStatusQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.sysstatus_query.ToString();
        }
    }
}
