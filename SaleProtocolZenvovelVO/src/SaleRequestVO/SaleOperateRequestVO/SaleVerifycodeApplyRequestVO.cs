/*
 * Verify code request that adds nothing to CommodityWarehouseRequestVO; its protocol name is
 * verifycode_apply and each call returns a new SaleVerifycodeApplyResponseVO as the response
 * object.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 验证码申请请求
    /// </summary>
    public class SaleVerifycodeApplyRequestVO : CommodityWarehouseRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleVerifycodeApplyResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.verifycode_apply.ToString();
        }
    }
}
