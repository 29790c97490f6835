/*
 * Ratio assignment query request with no fields beyond SessionRequestVO; its protocol name is
 * ratioassign_query and each call returns a new SaleRatioassignQueryResponseVO as the response
 * object.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 比例配售查询请求
    /// </summary>
    public class SaleRatioassignQueryRequestVO : SessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleRatioassignQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.ratioassign_query.ToString();
        }
    }
}
