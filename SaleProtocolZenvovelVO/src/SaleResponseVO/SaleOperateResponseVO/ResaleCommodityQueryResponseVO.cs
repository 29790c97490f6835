/*
 * Resale commodity query response. It pairs a ResaleCommodityQueryResultVO RESULT with a
 * ResaleCommodityQueryResultListVO of ResaleCommodityQueryResultCollectionVO records, which the
 * base class prints one per line.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 二次发售商品查询响应
    /// </summary>
    public class ResaleCommodityQueryResponseVO : ResultListResponseVO<ResaleCommodityQueryResultVO, ResaleCommodityQueryResultListVO, ResaleCommodityQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.resale_commodity_query.ToString();
        }
    }
}
