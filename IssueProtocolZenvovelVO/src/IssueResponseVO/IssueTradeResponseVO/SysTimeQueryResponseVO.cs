/*
 * Single-result response for systime_query; RESULT holds a SysTimeQueryResultVO, and protocolName
 * is the enum member's name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;

    public class SysTimeQueryResponseVO : ResultResponseVO<SysTimeQueryResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.systime_query.ToString();
        }
    }
}
