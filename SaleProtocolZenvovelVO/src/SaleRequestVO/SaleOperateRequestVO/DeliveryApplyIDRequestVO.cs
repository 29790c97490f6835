/*
 * Abstract base for requests that refer to an existing delivery application by its ID within a
 * session. Subclasses name the protocol and supply the response type.
 */
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 带交收申请号的请求
    /// </summary>
    public abstract class DeliveryApplyIDRequestVO : UserRequestVO
    {
        private string DAI; //交收申请号
        private string SI; //会话号

        /// <summary>
        /// 交收申请号
        /// </summary>
        public string DeliveryApplyID
        {
            get { return this.DAI; }
            set { this.DAI = value; }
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
        /// Adds &lt;DAI&gt; before &lt;SI&gt; after the base text; an unset ID appears as an empty
        /// &lt;DAI&gt;&lt;/DAI&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<DAI>" + this.DAI + "</DAI>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
