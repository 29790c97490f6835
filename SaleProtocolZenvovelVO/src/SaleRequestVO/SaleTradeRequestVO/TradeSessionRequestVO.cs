/*
 * Abstract base for requests that send only the user ID and a session number. ToString extends the
 * UserRequestVO text with an SI tag, so subclasses only choose the protocol name and response
 * type.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 只带用户ID和会话号的交易请求
    /// </summary>
    public abstract class TradeSessionRequestVO : UserRequestVO
    {
        private string SI; //会话号

        /// <summary>
        /// 会话号
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(this.SI); }
            set { this.SI = value.ToString(); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            // SI always follows the U tag written by the base ToString.
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
