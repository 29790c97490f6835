/*
 * Response for trustplan_query with a RESULT of IssueTrustplanQueryResultVO and a RESULTLIST of
 * IssueTrustplanQueryResultListVO. Its records are IssueTrustplanQueryResultCollectionVO, and
 * ToString prints one per line after the header.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

    public class IssueTrustplanQueryResponseVO : ResultListResponseVO<IssueTrustplanQueryResultVO, IssueTrustplanQueryResultListVO, IssueTrustplanQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.trustplan_query.ToString();
        }
    }
}
