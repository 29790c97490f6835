/*
 * Response for condition_order_query. RESULT is a ConditionOrderQueryResultVO, and RESULTLIST is a
 * ConditionOrderQueryResultListVO whose record type is ConditionOrderInfo rather than a collection
 * VO class.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

    public class ConditionOrderQueryResponseVO : ResultListResponseVO<ConditionOrderQueryResultVO, ConditionOrderQueryResultListVO, ConditionOrderInfo>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.condition_order_query.ToString();
        }
    }
}
