/*
 * Single-result response whose protocolName is sysstatus_query; RESULT holds a
 * SystemStatusQueryResultVO, printed under that header.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;

    public class SystemStatusQueryResponseVO : ResultResponseVO<SystemStatusQueryResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.sysstatus_query.ToString();
        }
    }
}
