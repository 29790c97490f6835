/*
 * Response for trustapply_query with a RESULT of IssueTrustapplyQueryResultVO and a RESULTLIST of
 * IssueTrustapplyQueryResultListVO. Its records are IssueTrustapplyQueryResultCollectionVO, and
 * the inherited ToString prints one per line after the header.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

    public class IssueTrustapplyQueryResponseVO : ResultListResponseVO<IssueTrustapplyQueryResultVO, IssueTrustapplyQueryResultListVO, IssueTrustapplyQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.trustapply_query.ToString();
        }
    }
}
