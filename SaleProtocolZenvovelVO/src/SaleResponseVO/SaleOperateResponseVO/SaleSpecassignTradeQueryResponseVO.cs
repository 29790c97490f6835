/*
 * Directed placement trade query response. It pairs a SaleSpecassignTradeQueryResultVO RESULT with
 * a SaleSpecassignTradeQueryResultListVO of SaleSpecassignTradeQueryResultCollectionVO records.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 定向配售成交查询响应
    /// </summary>
    public class SaleSpecassignTradeQueryResponseVO : ResultListResponseVO<SaleSpecassignTradeQueryResultVO, SaleSpecassignTradeQueryResultListVO, SaleSpecassignTradeQueryResultCollectionVO>
    {
        /// <summary>
        /// The enum member's name becomes protocolName, so renaming the member changes the header
        /// text.
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.specassign_trade_query.ToString();
        }
    }
}
