/*
 * Builds the system time query by appending one EC tag after the inherited U and SI. It pairs with
 * SysTimeQueryResponseVO under the systime_query protocol name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

    /// <summary>
    /// 类:系统时间查询请求
    /// </summary>
    public class SysTimeQueryRequestVO : TradeUserRequestVO
    {
        private string EC;            //校验码

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<EC>" + this.EC + "</EC>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new SysTimeQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.systime_query.ToString();
        }

        /// <summary>
        /// 校验码
        /// </summary>
        public string EncryptCode
        {
            // EncryptCode is a plain pass-through of EC. Whatever text is set appears verbatim
            // between the EC tags, and the element is empty if never set.
            get { return this.EC; }
            set { this.EC = value; }
        }
    }
}
