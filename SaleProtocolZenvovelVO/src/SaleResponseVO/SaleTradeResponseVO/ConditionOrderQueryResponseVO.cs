/*
 * Closes the list-response base over the ConditionOrderQuery result and list types and
 * ConditionOrderInfo, and gives it the condition_order_query protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 条件单查询响应
    /// </summary>
    public class ConditionOrderQueryResponseVO : ResultListResponseVO<ConditionOrderQueryResultVO, ConditionOrderQueryResultListVO, ConditionOrderInfo>
    {
        protected override void SetProtocolName()
        {
            // The stored value is the identifier text "condition_order_query", not the enum's
            // numeric value.
            protocolName = EProtocolName.condition_order_query.ToString();
        }
    }
}
