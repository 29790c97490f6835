/*
 * Single-result response for transfer_sure; RESULT holds an IssueTransferSureResultVO, and
 * protocolName is the enum member's name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueTransferSureResponseVO : ResultResponseVO<IssueTransferSureResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.transfer_sure.ToString();
        }
    }
}
