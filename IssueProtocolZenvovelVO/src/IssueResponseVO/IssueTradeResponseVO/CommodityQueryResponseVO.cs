/*
 * Response for commodity_query with a RESULT of CommodityQueryResultVO and a RESULTLIST of
 * CommodityQueryResultListVO whose records are CommodityResultCollectionVO. ToString lists each
 * record after the header.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

    public class CommodityQueryResponseVO : ResultListResponseVO<CommodityQueryResultVO, CommodityQueryResultListVO, CommodityResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.commodity_query.ToString();
        }
    }
}
