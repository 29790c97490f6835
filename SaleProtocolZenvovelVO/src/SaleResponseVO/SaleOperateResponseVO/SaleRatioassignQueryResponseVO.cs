/*
 * Ratio placement query response. It pairs a SaleRatioassignQueryResultVO RESULT with a
 * SaleRatioassignQueryResultListVO of SaleRatioassignQueryResultCollectionVO records, which the
 * base class prints one per line.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 比例配售查询响应
    /// </summary>
    public class SaleRatioassignQueryResponseVO : ResultListResponseVO<SaleRatioassignQueryResultVO, SaleRatioassignQueryResultListVO, SaleRatioassignQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.ratioassign_query.ToString();
        }
    }
}
