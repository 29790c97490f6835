/*
 * Response whose protocolName is my_order_query, with a RESULT of OrderQueryResultVO and a
 * RESULTLIST of OrderQueryResultListVO. The list holds OrderResultCollectionVO records, printed
 * one per line.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

    public class OrderQueryResponseVO : ResultListResponseVO<OrderQueryResultVO, OrderQueryResultListVO, OrderResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.my_order_query.ToString();
        }
    }
}
