/*
 * Single-result response for firm_info; RESULT holds a FirmInfoResultVO, and protocolName is the
 * enum member's name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;

    public class FirmInfoResponseVO : ResultResponseVO<FirmInfoResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.firm_info.ToString();
        }
    }
}
