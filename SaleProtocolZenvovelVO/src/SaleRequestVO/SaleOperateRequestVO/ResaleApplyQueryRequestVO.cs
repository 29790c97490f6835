/*
 * Resale purchase query request with no fields of its own. It takes its contents from
 * SessionRequestVO and only fixes the resale_apply_query command and its response type.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 二次发售申购查询请求
    /// </summary>
    public class ResaleApplyQueryRequestVO : SessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new ResaleApplyQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.resale_apply_query.ToString();
        }
    }
}
