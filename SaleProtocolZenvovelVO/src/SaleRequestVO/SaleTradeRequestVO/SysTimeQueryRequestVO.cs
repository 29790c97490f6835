/*
 * Builds the system time query request as the UserRequestVO header and U tag, followed by EC and
 * then SI. GetResponseVO returns a new SysTimeQueryResponseVO for the reply.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 系统时间查询请求
    /// </summary>
    public class SysTimeQueryRequestVO : UserRequestVO
    {
        private string EC; //校验码
        /// <summary>
        /// The session number is held as a string. Setting SessionID to 42 stores "42", so ToString
        /// writes &lt;SI&gt;42&lt;/SI&gt;, and the getter parses the text back through
        /// ConvertType.StrToLong.
        /// </summary>
        private string SI; //会话号

        /// <summary>
        /// 校验码
        /// </summary>
        public string EncryptCode
        {
            get { return this.EC; }
            set { this.EC = value; }
        }

        /// <summary>
        /// 会话号
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(this.SI); }
            set { this.SI = value.ToString(); }
        }

        public override ResponseVO GetResponseVO()
        {
            return new SysTimeQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.systime_query.ToString();
        }

        public override string ToString()
        {
            // Starts from the base text so the header and U tag come before EC and SI.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<EC>" + this.EC + "</EC>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
