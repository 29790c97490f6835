/*
 * Abstract base for requests that act on one purchase order by its number within a session.
 * ResaleDeletepurchaseRequestVO is one of the classes built on it.
 */
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 带申购单号的请求
    /// </summary>
    public abstract class PurchaseIDRequestVO : UserRequestVO
    {
        private string PI; //申购单号
        private string SI; //会话号

        /// <summary>
        /// 申购单号
        /// </summary>
        public string PurchaseID
        {
            get { return this.PI; }
            set { this.PI = value; }
        }

        /// <summary>
        /// 会话号
        /// </summary>
        public string SessionID
        {
            get { return this.SI; }
            set { this.SI = value; }
        }

        /// <summary>
        /// Appends &lt;PI&gt; and then &lt;SI&gt; to the base text; an unset value gives an empty
        /// element.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<PI>" + this.PI + "</PI>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
