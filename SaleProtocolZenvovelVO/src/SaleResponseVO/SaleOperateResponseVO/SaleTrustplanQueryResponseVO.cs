/*
 * Custody plan query response. RESULT is a SaleTrustplanQueryResultVO, and the list holds
 * SaleTrustplanQueryResultCollectionVO records in a SaleTrustplanQueryResultListVO, which the base
 * class prints one per line.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 托管计划查询响应
    /// </summary>
    public class SaleTrustplanQueryResponseVO : ResultListResponseVO<SaleTrustplanQueryResultVO, SaleTrustplanQueryResultListVO, SaleTrustplanQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trustplan_query.ToString();
        }
    }
}
