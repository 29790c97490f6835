/*
 * Abstract base for sale-system requests keyed by a commodity code within a session. Subclasses
 * supply the protocol name and the response type, and this class appends its two values to the
 * request text.
 */
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 带商品代码的请求
    /// </summary>
    public abstract class CommodityIDRequestVO : UserRequestVO
    {
        private string COI; //商品代码
        private string SI; //会话号

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
            set { this.COI = value; }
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
        /// Appends &lt;COI&gt; and then &lt;SI&gt; after the base text; a null value gives an empty
        /// element such as &lt;SI&gt;&lt;/SI&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
