/*
 * Asks for the largest quantity that may be applied for under one resale plan in the current
 * session. It stores the plan number and session as strings, selects the
 * resale_purchase_maxqty_query command and supplies a new ResalePurchaseMaxqtyQueryResponseVO for
 * the reply.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 二次发售最大申购量查询请求
    /// </summary>
    public class ResalePurchaseMaxqtyQueryRequestVO : UserRequestVO
    {
        private string IPI; //发售计划号
        private string SI; //会话号

        /// <summary>
        /// 发售计划号
        /// </summary>
        public string SalePlanID
        {
            get { return this.IPI; }
            set { this.IPI = value; }
        }

        /// <summary>
        /// 会话号
        /// </summary>
        public string SessionID
        {
            get { return this.SI; }
            set { this.SI = value; }
        }

        public override ResponseVO GetResponseVO()
        {
            return new ResalePurchaseMaxqtyQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.resale_purchase_maxqty_query.ToString();
        }

        /// <summary>
        /// Appends &lt;IPI&gt; and then &lt;SI&gt; after the base text; for example, plan "P7" and
        /// session "S" add &lt;IPI&gt;P7&lt;/IPI&gt;&lt;SI&gt;S&lt;/SI&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<IPI>" + this.IPI + "</IPI>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
