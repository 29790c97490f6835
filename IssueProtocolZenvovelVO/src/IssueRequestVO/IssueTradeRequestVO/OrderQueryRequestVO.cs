/*
 * Builds the order query request by appending a single UT tag after the inherited U and SI. It
 * pairs with OrderQueryResponseVO under the my_order_query protocol name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

    /// <summary>
    /// 类:委托查询请求
    /// </summary>
    public class OrderQueryRequestVO : TradeUserRequestVO
    {
        private string UT;            //更新时间

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<UT>" + this.UT + "</UT>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new OrderQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.my_order_query.ToString();
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        public string UpdateTime
        {
            // UT is passed through as plain text with no parsing. If it is left unset, it is sent
            // as an empty <UT></UT>.
            get { return this.UT; }
            set { this.UT = value; }
        }
    }
}
