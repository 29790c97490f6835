/*
 * Delivery application query response. RESULT is a SaleDeliveryQueryResultVO, and the list holds
 * SaleDeliveryQueryResultCollectionVO records in a SaleDeliveryQueryResultListVO, which the base
 * class prints one per line.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 交收申请查询响应
    /// </summary>
    public class SaleDeliveryQueryResponseVO : ResultListResponseVO<SaleDeliveryQueryResultVO, SaleDeliveryQueryResultListVO, SaleDeliveryQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_query.ToString();
        }
    }
}
