/*
 * Builds the order cancel request. One ON tag follows the inherited U and SI. The request pairs
 * with OrderWithDrawResponseVO, and its protocol name is order_wd.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

    /// <summary>
    /// 类:委托撤单请求
    /// </summary>
    public class OrderWithDrawRequestVO : TradeUserRequestVO
    {
        private string ON;            //委托单号

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<ON>" + this.ON + "</ON>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new OrderWithDrawResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.order_wd.ToString();
        }

        /// <summary>
        /// 委托单号
        /// </summary>
        public string OrderNo
        {
            // Unlike the long order number in ConditionRevokeRequestVO, ON here is a plain string
            // passed through unchanged.
            get { return this.ON; }
            set { this.ON = value; }
        }
    }
}
