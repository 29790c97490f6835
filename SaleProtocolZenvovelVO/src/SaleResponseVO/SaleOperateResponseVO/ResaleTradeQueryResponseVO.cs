/*
 * Resale trade query response. RESULT is a ResaleTradeQueryResultVO, and the list holds
 * ResaleTradeQueryResultCollectionVO records in a ResaleTradeQueryResultListVO, which the base
 * class prints one per line.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 二次发售成交查询响应
    /// </summary>
    public class ResaleTradeQueryResponseVO : ResultListResponseVO<ResaleTradeQueryResultVO, ResaleTradeQueryResultListVO, ResaleTradeQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.resale_trade_query.ToString();
        }
    }
}
