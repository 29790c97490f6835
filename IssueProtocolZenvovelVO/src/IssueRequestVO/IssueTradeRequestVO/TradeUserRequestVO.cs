/*
 * Common base of these trade requests. ToString starts a fresh buffer with a header line carrying
 * protocolName, followed by the U and SI tags. The shown subclasses call it first and append their
 * own tags after it.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using System.Text;
    using UtilCommon;
    using CommunicateInterface.Zenvovel.VO.XmlVO;

    /// <summary>
    /// 类:交易请求的共同部分：用户ID和会话号（最先发送，子类的字段随后）
    /// </summary>
    public abstract class TradeUserRequestVO : RequestVO
    {
        private string U;             //用户ID
        private string SI;            //会话号

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder("");
            // If protocolName has not been set yet, the header shows an empty name between the
            // hash runs.
            buffer.Append("##########" + protocolName + "##########\r\n");
            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");
            return buffer.ToString();
        }

        public override bool IsSafeCommunicateUrl()
        {
            // Returns true unconditionally, and no shown subclass overrides it.
            return true;
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get { return this.U; }
            set { this.U = value; }
        }

        /// <summary>
        /// 会话号
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(this.SI); }
            // Setting 123456 stores "123456". Reads parse SI back with ConvertType.StrToLong.
            set { this.SI = value.ToString(); }
        }
    }
}
