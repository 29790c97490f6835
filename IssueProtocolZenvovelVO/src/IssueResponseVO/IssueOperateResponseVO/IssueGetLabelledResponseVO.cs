/*
 * Single-result reply for get_labelled over IssueGetLabelledResultVO. It only sets that protocol
 * name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueGetLabelledResponseVO : ResultResponseVO<IssueGetLabelledResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.get_labelled.ToString();
        }
    }
}
