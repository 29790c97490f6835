/*
 * Response whose protocolName is holddetail_query, with a RESULT of HoldDetailResultVO and a
 * RESULTLIST of HoldDetailResultListVO. The list holds HoldDetailResultCollectionVO records,
 * printed one per line.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

    public class HoldDetailResponseVO : ResultListResponseVO<HoldDetailResultVO, HoldDetailResultListVO, HoldDetailResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.holddetail_query.ToString();
        }
    }
}
