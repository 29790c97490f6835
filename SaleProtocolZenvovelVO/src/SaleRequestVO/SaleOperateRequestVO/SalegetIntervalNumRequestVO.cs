/*
 * Interval number request built on DeliveryApplyIDRequestVO and sent as get_interval_num; it
 * returns a new SaleGetIntervalNumResponseVO, whose casing differs from the lowercase get in this
 * class name.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 取号码区间请求
    /// </summary>
    public class SalegetIntervalNumRequestVO : DeliveryApplyIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleGetIntervalNumResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.get_interval_num.ToString();
        }
    }
}
