/*
 * Issued commodity query response. It pairs a SaleCommodityQueryResultVO RESULT with a
 * SaleCommodityQueryResultListVO of SaleCommodityQueryResultCollectionVO records, which the base
 * class prints one per line.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 发行商品查询响应
    /// </summary>
    public class SaleCommodityQueryResponseVO : ResultListResponseVO<SaleCommodityQueryResultVO, SaleCommodityQueryResultListVO, SaleCommodityQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.sale_commodity_query.ToString();
        }
    }
}
