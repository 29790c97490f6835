/*
 * Delivery application request that extends DeliveryRequestVO with a verify code (V) and a session
 * ID (SI), sent under delivery_apply and answered by SaleDeliveryApplyResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 交收申请请求
    /// </summary>
    public class SaleDeliveryApplyRequestVO : DeliveryRequestVO
    {
        private string V; //验证码
        private string SI; //会话号

        /// <summary>
        /// 验证码
        /// </summary>
        public string VerifyCode
        {
            get { return this.V; }
            set { this.V = value; }
        }

        /// <summary>
        /// 会话号
        /// </summary>
        public string SessionID
        {
            get { return this.SI; }
            set { this.SI = value; }
        }

        public override ResponseVO GetResponseVO()
        {
            return new SaleDeliveryApplyResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_apply.ToString();
        }

        public override string ToString()
        {
            // V is written before SI, both after the inherited text; a null field still produces
            // its empty pair, so VerifyCode null with SessionID "s1" ends in "<V></V><SI>s1</SI>".
            return base.ToString() + "<V>" + this.V + "</V>" + "<SI>" + this.SI + "</SI>";
        }
    }
}
