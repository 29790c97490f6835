/*
 * Custody application query response. It pairs a SaleTrustapplyQueryResultVO RESULT with a
 * SaleTrustapplyQueryResultListVO of SaleTrustapplyQueryResultCollectionVO records, which the base
 * class prints one per line.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 托管申请查询响应
    /// </summary>
    public class SaleTrustapplyQueryResponseVO : ResultListResponseVO<SaleTrustapplyQueryResultVO, SaleTrustapplyQueryResultListVO, SaleTrustapplyQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trustapply_query.ToString();
        }
    }
}
