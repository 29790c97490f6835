/*
 * Commodity price history response. It pairs a SaleCommodityHispriceQueryResultVO RESULT with a
 * SaleCommodityHispriceQueryResultListVO of SaleCommodityHispriceQueryResultCollectionVO records.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 商品历史价格查询响应
    /// </summary>
    public class SaleCommodityHispriceQueryResponseVO : ResultListResponseVO<SaleCommodityHispriceQueryResultVO, SaleCommodityHispriceQueryResultListVO, SaleCommodityHispriceQueryResultCollectionVO>
    {
        /// <summary>
        /// The protocol name is commodity_hisprice_query, which has no sale prefix.
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.commodity_hisprice_query.ToString();
        }
    }
}
