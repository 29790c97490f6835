/*
 * Single-result response for transfer_fund_apply; RESULT is an IssueTransferFundApplyResultVO, and
 * protocolName comes from the matching enum member.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueTransferFundApplyResponseVO : ResultResponseVO<IssueTransferFundApplyResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.transfer_fund_apply.ToString();
        }
    }
}
