/*
 * Resale apply query response. RESULT is a ResaleApplyQueryResultVO, and the list holds
 * ResaleApplyQueryResultCollectionVO items in a ResaleApplyQueryResultListVO, which the base class
 * prints one per line.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 二次发售申购查询响应
    /// </summary>
    public class ResaleApplyQueryResponseVO : ResultListResponseVO<ResaleApplyQueryResultVO, ResaleApplyQueryResultListVO, ResaleApplyQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.resale_apply_query.ToString();
        }
    }
}
