/*
 * Closes the list-response base over the CommodityQuery result and list types and
 * CommodityResultCollectionVO, and gives it the commodity_query protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 商品信息查询响应
    /// </summary>
    public class CommodityQueryResponseVO : ResultListResponseVO<CommodityQueryResultVO, CommodityQueryResultListVO, CommodityResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            // The stored value is the identifier text "commodity_query", not the enum's numeric
            // value.
            protocolName = EProtocolName.commodity_query.ToString();
        }
    }
}
