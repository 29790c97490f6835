/*
 * Response for ratioassign_query with a RESULT of IssueRatioassignQueryResultVO and a RESULTLIST
 * of IssueRatioassignQueryResultListVO. Its records are IssueRatioassignQueryResultCollectionVO,
 * and ToString prints one per line under the protocolName header.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

    public class IssueRatioassignQueryResponseVO : ResultListResponseVO<IssueRatioassignQueryResultVO, IssueRatioassignQueryResultListVO, IssueRatioassignQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.ratioassign_query.ToString();
        }
    }
}
