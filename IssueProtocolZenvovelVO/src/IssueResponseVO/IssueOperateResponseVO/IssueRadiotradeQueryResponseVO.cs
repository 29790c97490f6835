/*
 * Response for radiotrade_query with a RESULT of IssueRadiotradeQueryResultVO and a RESULTLIST of
 * IssueRadiotradeQueryResultListVO. Its records are IssueRadiotradeQueryResultCollectionVO, and
 * the inherited ToString lists one per line after the protocolName header.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

    public class IssueRadiotradeQueryResponseVO : ResultListResponseVO<IssueRadiotradeQueryResultVO, IssueRadiotradeQueryResultListVO, IssueRadiotradeQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.radiotrade_query.ToString();
        }
    }
}
