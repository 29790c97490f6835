/*
 * Response for reissue_apply_query with a RESULT of ReissueApplyQueryResultVO and a RESULTLIST of
 * ReissueApplyQueryResultListVO. Its records are ReissueApplyQueryResultCollectionVO, and ToString
 * prints one per line after the header.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

    public class ReissueApplyQueryResponseVO : ResultListResponseVO<ReissueApplyQueryResultVO, ReissueApplyQueryResultListVO, ReissueApplyQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.reissue_apply_query.ToString();
        }
    }
}
