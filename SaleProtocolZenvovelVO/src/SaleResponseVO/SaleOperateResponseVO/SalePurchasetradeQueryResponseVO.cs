/*
 * Allotment result query response. It pairs a SalePurchasetradeQueryResultVO RESULT with a
 * SalePurchasetradeQueryResultListVO of SalePurchasetradeQueryResultCollectionVO records, which
 * the base class prints one per line.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 发行中签查询响应
    /// </summary>
    public class SalePurchasetradeQueryResponseVO : ResultListResponseVO<SalePurchasetradeQueryResultVO, SalePurchasetradeQueryResultListVO, SalePurchasetradeQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.purchasetrade_query.ToString();
        }
    }
}
