/*
 * Delivery fund request that adds only a session ID to the DeliveryRequestVO fields, using
 * protocol name delivery_fund_apply and response type SaleDeliveryFundApplyResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 交收资金查询请求
    /// </summary>
    public class SaleDeliveryFundApplyRequestVO : DeliveryRequestVO
    {
        private string SI; //会话号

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
            return new SaleDeliveryFundApplyResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_fund_apply.ToString();
        }

        public override string ToString()
        {
            // SI is appended after everything the base writes; SessionID "s1" adds "<SI>s1</SI>",
            // and a null SessionID adds "<SI></SI>" because concatenating null yields an empty
            // string.
            return base.ToString() + "<SI>" + this.SI + "</SI>";
        }
    }
}
