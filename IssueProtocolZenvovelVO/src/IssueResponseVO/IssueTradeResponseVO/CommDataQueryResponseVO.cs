/*
 * Response for commdata_query with a RESULT of CommDataQueryResultVO and a RESULTLIST of
 * CommDataQueryResultListVO whose records are CommDataResultCollectionVO. ToString lists each
 * record after the header.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

    public class CommDataQueryResponseVO : ResultListResponseVO<CommDataQueryResultVO, CommDataQueryResultListVO, CommDataResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.commdata_query.ToString();
        }
    }
}
