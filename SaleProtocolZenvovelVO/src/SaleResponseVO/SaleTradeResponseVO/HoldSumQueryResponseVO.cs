/*
 * Closes the list-response base over the HoldSumQuery result and list types and
 * HoldSumResultCollectionVO, under the hold_query protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 持仓汇总查询响应
    /// </summary>
    public class HoldSumQueryResponseVO : ResultListResponseVO<HoldSumQueryResultVO, HoldSumQueryResultListVO, HoldSumResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            // The member is hold_query rather than a holdsum name, and that identifier text is
            // what gets stored.
            protocolName = EProtocolName.hold_query.ToString();
        }
    }
}
