/*
 * Custody-eligible warehouse receipt query response. RESULT is a SaleTrustBillQueryResultVO, and
 * the list holds SaleTrustBillQueryResultCollectionVO records in a SaleTrustBillQueryResultListVO.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 可托管仓单查询响应
    /// </summary>
    public class SaleTrustBillQueryResponseVO : ResultListResponseVO<SaleTrustBillQueryResultVO, SaleTrustBillQueryResultListVO, SaleTrustBillQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trust_bill_query.ToString();
        }
    }
}
