/*
 * Abstract request carrying a transfer apply ID and a session number, both kept as strings exactly
 * as set. ToString extends the user request text with these two elements. Concrete subclasses add
 * the protocol name and response object.
 */
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 带转让申请号的请求
    /// </summary>
    public abstract class TransferApplyIDRequestVO : UserRequestVO
    {
        private string TAI; //过户申请号
        private string SI; //会话号

        /// <summary>
        /// 过户申请号
        /// </summary>
        public string TransferApplyID
        {
            get { return this.TAI; }
            set { this.TAI = value; }
        }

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
            // TAI is written before SI. A null value yields an empty element, for example
            // <TAI></TAI>.
            sb.Append("<TAI>" + this.TAI + "</TAI>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
