/*
 * Binds the single-result response base to SysTimeQueryResultVO and to the systime_query protocol
 * name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 系统时间查询响应
    /// </summary>
    public class SysTimeQueryResponseVO : ResultResponseVO<SysTimeQueryResultVO>
    {
        protected override void SetProtocolName()
        {
            // The stored value is the identifier text "systime_query".
            protocolName = EProtocolName.systime_query.ToString();
        }
    }
}
