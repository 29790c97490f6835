/*
 * Trust plan query request with no fields beyond SessionRequestVO; its protocol name is
 * trustplan_query and each call returns a new SaleTrustplanQueryResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 托管计划查询请求
    /// </summary>
    public class SaleTrustplanQueryRequestVO : SessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleTrustplanQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trustplan_query.ToString();
        }
    }
}
