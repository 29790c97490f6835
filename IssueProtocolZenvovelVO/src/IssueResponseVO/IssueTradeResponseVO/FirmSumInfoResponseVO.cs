/*
 * Single-result response whose protocolName is firmsum_info; RESULT holds a FirmSumInfoResultVO,
 * printed under that header.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;

    public class FirmSumInfoResponseVO : ResultResponseVO<FirmSumInfoResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.firmsum_info.ToString();
        }
    }
}
