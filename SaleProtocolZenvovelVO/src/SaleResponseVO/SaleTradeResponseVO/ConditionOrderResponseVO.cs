/*
 * Binds the single-result response base to ConditionOrderResultVO and to the condition_order
 * protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 条件下单响应
    /// </summary>
    public class ConditionOrderResponseVO : ResultResponseVO<ConditionOrderResultVO>
    {
        protected override void SetProtocolName()
        {
            // The stored value is the identifier text "condition_order".
            protocolName = EProtocolName.condition_order.ToString();
        }
    }
}
