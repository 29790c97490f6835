/*
 * Closes the list-response base over the SellCommodityQuery result and list types and
 * SellCommodityResultCollectionVO, and gives it the sellcommodity_query protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 卖方商品查询响应
    /// </summary>
    public class SellCommodityQueryResponseVO : ResultListResponseVO<SellCommodityQueryResultVO, SellCommodityQueryResultListVO, SellCommodityResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            // The stored value is the identifier text "sellcommodity_query", not the enum's
            // numeric value.
            protocolName = EProtocolName.sellcommodity_query.ToString();
        }
    }
}
