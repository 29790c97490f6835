/*
 * Cancels a conditional order by its number on behalf of a customer within a session. The order
 * number and session number are exposed as longs but stored as text. ToString appends them with
 * the customer code after the user request text. The request is named condition_revoke and
 * answered into a new ConditionRevokeResponseVO.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 条件单撤单请求
    /// </summary>
    public class ConditionRevokeRequestVO : UserRequestVO
    {
        private string ORDER_NO; //条件单号
        private string CUSTOMER_ID; //客户代码
        private string SI; //会话号

        /// <summary>
        /// 条件单号
        /// </summary>
        public long ConditionOrderNo
        {
            // The number is kept as decimal text, so 5001 is sent as <ORDER_NO>5001</ORDER_NO>.
            // Reading parses that text through ConvertType.StrToLong.
            get { return ConvertType.StrToLong(this.ORDER_NO); }
            set { this.ORDER_NO = value.ToString(); }
        }

        /// <summary>
        /// 客户代码
        /// </summary>
        public string CustomerID
        {
            get { return this.CUSTOMER_ID; }
            set { this.CUSTOMER_ID = value; }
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
            return new ConditionRevokeResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.condition_revoke.ToString();
        }

        public override string ToString()
        {
            // The element order is ORDER_NO, CUSTOMER_ID, then SI, all following the base text.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<ORDER_NO>" + this.ORDER_NO + "</ORDER_NO>");
            sb.Append("<CUSTOMER_ID>" + this.CUSTOMER_ID + "</CUSTOMER_ID>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
