/*
 * Selected-number query built on DeliveryApplyIDRequestVO; its protocol name is
 * getselectnum_query, which differs from the class name, and its response is a new
 * SaleGetSelectnumResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 已选号码查询请求
    /// </summary>
    public class SaleGetSelectnumRequestVO : DeliveryApplyIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleGetSelectnumResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.getselectnum_query.ToString();
        }
    }
}
