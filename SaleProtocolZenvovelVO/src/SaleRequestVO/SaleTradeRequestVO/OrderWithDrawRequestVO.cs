/*
 * Withdraws an order by its order number within a session. The order number is kept as a plain
 * string, while the session number is a long stored as text. ToString appends ON then SI after the
 * user request text. The request is named order_wd, and GetResponseVO returns a new
 * OrderWithDrawResponseVO.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 委托撤单请求
    /// </summary>
    public class OrderWithDrawRequestVO : UserRequestVO
    {
        private string ON; //委托号
        private string SI; //会话号

        /// <summary>
        /// 委托号
        /// </summary>
        public string OrderNo
        {
            // The order number is a string here, so it is sent as set. In ConditionRevokeRequestVO
            // the order number is typed as a long.
            get { return this.ON; }
            set { this.ON = value; }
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
            return new OrderWithDrawResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.order_wd.ToString();
        }

        public override string ToString()
        {
            // The user request text comes first, then <ON> and <SI>. A null field gives an empty
            // element.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<ON>" + this.ON + "</ON>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
