/*
 * Abstract base for requests that name both a commodity and a warehouse, plus the session. It
 * stores the three values as strings and writes them as XML-style elements after the text of its
 * base class.
 */
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 带商品代码和仓库代码的请求
    /// </summary>
    public abstract class CommodityWarehouseRequestVO : UserRequestVO
    {
        private string COI; //商品代码
        private string WI; //仓库代码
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
        /// 仓库代码
        /// </summary>
        public string WarehouseID
        {
            get { return this.WI; }
            set { this.WI = value; }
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
        /// The order is fixed: commodity "C1", warehouse "W2" and session "S" add
        /// &lt;COI&gt;C1&lt;/COI&gt;&lt;WI&gt;W2&lt;/WI&gt;&lt;SI&gt;S&lt;/SI&gt;, and a null value
        /// gives an empty element.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<WI>" + this.WI + "</WI>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
