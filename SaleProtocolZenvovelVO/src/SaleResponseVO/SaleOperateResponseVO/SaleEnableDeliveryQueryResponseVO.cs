/*
 * Deliverable holdings query response. It pairs a SaleEnableDeliveryQueryResultVO RESULT with a
 * SaleEnableDeliveryQueryResultListVO of SaleEnableDeliveryQueryResultCollectionVO records.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 可交收持仓查询响应
    /// </summary>
    public class SaleEnableDeliveryQueryResponseVO : ResultListResponseVO<SaleEnableDeliveryQueryResultVO, SaleEnableDeliveryQueryResultListVO, SaleEnableDeliveryQueryResultCollectionVO>
    {
        /// <summary>
        /// The enum member's name becomes protocolName, so renaming the member changes the header
        /// text.
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.enable_delivery_query.ToString();
        }
    }
}
