/*
 * Builds the condition-order cancel request. After the inherited U and SI tags, ToString appends
 * ORDER_NO and then CUSTOMER_ID. The order number is kept as text and exposed as a long.
 * GetResponseVO pairs the request with a ConditionRevokeResponseVO, and the protocol name is
 * condition_revoke.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using System.Text;
    using UtilCommon;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

    /// <summary>
    /// 类:条件单撤单请求
    /// </summary>
    public class ConditionRevokeRequestVO : TradeUserRequestVO
    {
        private string ORDER_NO;      //条件单号
        private string CUSTOMER_ID;   //客户代码

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<ORDER_NO>" + this.ORDER_NO + "</ORDER_NO>");
            buffer.Append("<CUSTOMER_ID>" + this.CUSTOMER_ID + "</CUSTOMER_ID>");
            return buffer.ToString();
        }

        /// <summary>
        /// Returns a fresh ConditionRevokeResponseVO on each call.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new ConditionRevokeResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.condition_revoke.ToString();
        }

        /// <summary>
        /// 条件单号
        /// </summary>
        public long ConditionOrderNo
        {
            // Setting 1001 stores "1001". Reads parse ORDER_NO back through ConvertType.StrToLong
            // each time.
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
    }
}
