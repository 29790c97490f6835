/*
 * Closes the list-response base over the PendingQuery result and list types and
 * PendingOrderResultCollectionVO, and gives it the pendingorder_query protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 挂单明细查询响应
    /// </summary>
    public class PendingQueryResponseVO : ResultListResponseVO<PendingQueryResultVO, PendingQueryResultListVO, PendingOrderResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            // The stored value is the identifier text "pendingorder_query", not the enum's numeric
            // value.
            protocolName = EProtocolName.pendingorder_query.ToString();
        }
    }
}
