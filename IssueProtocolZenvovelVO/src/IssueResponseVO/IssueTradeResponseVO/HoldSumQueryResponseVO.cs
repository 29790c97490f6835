/*
 * Response whose protocolName is hold_query, with a RESULT of HoldSumQueryResultVO and a
 * RESULTLIST of HoldSumQueryResultListVO. The list holds HoldSumResultCollectionVO records,
 * printed one per line.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

    public class HoldSumQueryResponseVO : ResultListResponseVO<HoldSumQueryResultVO, HoldSumQueryResultListVO, HoldSumResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.hold_query.ToString();
        }
    }
}
