/*
 * Bill query request that adds nothing to CommodityWarehouseRequestVO; its protocol name is
 * trust_bill_query and each call returns a new SaleTrustBillQueryResponseVO as the response
 * object.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 可托管仓单查询请求
    /// </summary>
    public class SaleTrustBillQueryRequestVO : CommodityWarehouseRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleTrustBillQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trust_bill_query.ToString();
        }
    }
}
