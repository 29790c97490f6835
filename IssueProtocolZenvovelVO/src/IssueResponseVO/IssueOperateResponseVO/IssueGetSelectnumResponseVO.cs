/*
 * Single-result reply over IssueGetSelectnumResultVO. Its protocol name is getselectnum_query, not
 * a name built from the class name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueGetSelectnumResponseVO : ResultResponseVO<IssueGetSelectnumResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.getselectnum_query.ToString();
        }
    }
}
