/*
 * Abstract request that carries only the user part and a session number kept as a plain string.
 * ToString appends <SI>…</SI> after the user request text. Subclasses supply the protocol name and
 * the response type.
 */
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 只带用户ID和会话号的请求
    /// </summary>
    public abstract class SessionRequestVO : UserRequestVO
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

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
