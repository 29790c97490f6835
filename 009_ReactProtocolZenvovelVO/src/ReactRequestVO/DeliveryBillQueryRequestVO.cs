/*
 * Describes a delivery_bill_query request for a commodity and a delivery quantity within a user
 * session, and stores each value as a string. ToString writes a header holding the protocol name,
 * then the U, SI, COI and DQ tags. GetResponseVO supplies a new DeliveryBillQueryResponseVO to
 * receive the answer.
 */
namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class DeliveryBillQueryRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO
    {
        private string U;
        private string COI;
        private string DQ;
        private string SI;

        /// <summary>
        /// Reads protocolName from the base class, so the header shows whatever SetProtocolName
        /// last assigned.
        /// </summary>
        public override string  ToString()
        {
            System.Text.StringBuilder sb_Values = new System.Text.StringBuilder();
            sb_Values.Append("##########" + protocolName + "##########\r\n");
            sb_Values.Append("<U>" + U + "</U>");
            sb_Values.Append("<SI>" + SI + "</SI>");
            sb_Values.Append("<COI>" + COI + "</COI>");
            sb_Values.Append("<DQ>" + DQ + "</DQ>");
            return sb_Values.ToString();
        }

        /// <summary>
        /// Each call returns a new response object of the type that matches this request.
        /// </summary>
        override public CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new ReactProtocol.Zenvovel.VO.ReactResponseVO.DeliveryBillQueryResponseVO();
        }

        override public bool IsSafeCommunicateUrl()
        {
            return true;
        }

        override protected void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_bill_query.ToString();
        }
        /// <summary>
        /// 【U】 用户ID，字符串 M A R 32 用户在交易系统中的唯一标识，用户登录成功后会返回一个用户ID。
        /// </summary>
        public string UserID
        {
            set { U = value; }
            get { return U; }
        }
        /// <summary>
        /// 【COI】交易商品代码，字符串 M A R 32 
        /// 指在交易商品管理中设置的交易商品代码。
        /// </summary>
        public string CommodityID
        {
            set { COI = value; }
            get { return COI; }
        }
        /// <summary>
        /// 【DQ】交货数量，64位长整数 M A R 22 
        /// </summary>
        public long DeliveryQty
        {
            // A quantity of 10 is stored as "10" and rendered as <DQ>10</DQ>.
            set { DQ = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToLong(DQ); }
        }

        /// <summary>
        /// 【SI】会话编号，64位整数 M A R 22 登录成功后获 得的SessionId。
        /// </summary>
        public long sessionID
        {
            // This property is spelled sessionID, while the sibling request classes use SessionID,
            // so code that sets the session here must use this exact name.
            set { SI = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToLong(SI); }
        }
    }
}
