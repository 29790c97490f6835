/*
 * Single-result response for submit_num; RESULT holds an IssueSubmitNumResultVO, and protocolName
 * is the enum member's name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueSubmitNumResponseVO : ResultResponseVO<IssueSubmitNumResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.submit_num.ToString();
        }
    }
}
