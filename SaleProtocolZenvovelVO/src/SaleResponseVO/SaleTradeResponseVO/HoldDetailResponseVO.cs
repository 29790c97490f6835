/*
 * Closes the list-response base over the HoldDetail result, list and collection types, and gives
 * it the holddetail_query protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 持仓明细查询响应
    /// </summary>
    public class HoldDetailResponseVO : ResultListResponseVO<HoldDetailResultVO, HoldDetailResultListVO, HoldDetailResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            // The class is HoldDetail, but the enum member is holddetail_query, and that
            // identifier text is what gets stored.
            protocolName = EProtocolName.holddetail_query.ToString();
        }
    }
}
