/*
 * Queries the user's orders, carrying an update time and a session number. The update time is kept
 * as a raw string, while the session number is exposed as a long stored as text. ToString appends
 * UT then SI after the user request text. The request is named my_order_query and its reply object
 * is a new OrderQueryResponseVO.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 委托查询请求
    /// </summary>
    public class OrderQueryRequestVO : UserRequestVO
    {
        private string UT; //更新时间
        private string SI; //会话号

        /// <summary>
        /// 更新时间
        /// </summary>
        public string UpdateTime
        {
            // No conversion is applied, so the time text is sent exactly as set.
            get { return this.UT; }
            set { this.UT = value; }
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
            return new OrderQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.my_order_query.ToString();
        }

        public override string ToString()
        {
            // The base text comes first, followed by <UT> and then <SI>. Unset values produce
            // empty elements.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<UT>" + this.UT + "</UT>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
