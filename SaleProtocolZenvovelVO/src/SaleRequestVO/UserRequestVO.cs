/*
 * Base for requests whose text opens with the user ID. ToString writes a ##########name##########
 * header line and then the U tag, and subclasses build on this text before appending their own
 * tags.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO
{
    /// <summary>
    /// 以用户ID开头的请求：U 最先发送，子类的字段随后
    /// </summary>
    public abstract class UserRequestVO : RequestVO
    {
        private string U; //用户ID

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get { return this.U; }
            set { this.U = value; }
        }

        /// <summary>
        /// Each subclass reports true here unless it overrides this method.
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // protocolName must already be set by the subclass's SetProtocolName, or the header
            // shows an empty name.
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + this.U + "</U>");
            return sb.ToString();
        }
    }
}
