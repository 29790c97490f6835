/*
 * Reply type for deletepurchase, a single-result response over IssueDeletepurchaseResultVO that
 * only sets its protocol name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueDeletepurchaseResponseVO : ResultResponseVO<IssueDeletepurchaseResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.deletepurchase.ToString();
        }
    }
}
