/*
 * Binds the single-result response base to SystemStatusQueryResultVO and to the sysstatus_query
 * protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 系统状态查询响应
    /// </summary>
    public class SystemStatusQueryResponseVO : ResultResponseVO<SystemStatusQueryResultVO>
    {
        protected override void SetProtocolName()
        {
            // The member is sysstatus_query, spelled shorter than the class name, and its
            // identifier text is stored.
            protocolName = EProtocolName.sysstatus_query.ToString();
        }
    }
}
