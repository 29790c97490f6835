/*
 * Trust application query request with no fields beyond SessionRequestVO; its protocol name is
 * trustapply_query and each call returns a new SaleTrustapplyQueryResponseVO as the response
 * object.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 托管申请查询请求
    /// </summary>
    public class SaleTrustapplyQueryRequestVO : SessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleTrustapplyQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trustapply_query.ToString();
        }
    }
}
