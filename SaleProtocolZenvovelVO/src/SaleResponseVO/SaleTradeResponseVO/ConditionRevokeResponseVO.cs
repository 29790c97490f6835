/*
 * Binds the single-result response base to ConditionRevokeResultVO and to the condition_revoke
 * protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 条件单撤单响应
    /// </summary>
    public class ConditionRevokeResponseVO : ResultResponseVO<ConditionRevokeResultVO>
    {
        protected override void SetProtocolName()
        {
            // The stored value is the identifier text "condition_revoke".
            protocolName = EProtocolName.condition_revoke.ToString();
        }
    }
}
