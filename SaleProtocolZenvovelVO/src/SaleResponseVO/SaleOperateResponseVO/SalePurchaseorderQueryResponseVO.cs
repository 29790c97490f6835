/*
 * Purchase order query response. It pairs a SalePurchaseorderQueryResultVO RESULT with a
 * SalePurchaseorderQueryResultListVO of SalePurchaseorderQueryResultCollectionVO records, which
 * the base class prints one per line.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 发行申购查询响应
    /// </summary>
    public class SalePurchaseorderQueryResponseVO : ResultListResponseVO<SalePurchaseorderQueryResultVO, SalePurchaseorderQueryResultListVO, SalePurchaseorderQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.purchaseorder_query.ToString();
        }
    }
}
