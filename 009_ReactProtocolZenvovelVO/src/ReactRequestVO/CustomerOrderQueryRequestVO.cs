/*
 * Holds the user ID, session number and commodity code for a customer_order_query request and
 * pairs it with a CustomerOrderQueryResponseVO. Every value is stored as a string, and the session
 * number is converted to and from long by its property. ToString writes a header line with the
 * protocol name and then the tags.
 */
namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class CustomerOrderQueryRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO
    {
        /// <summary>
        /// Backing strings for the tags of the same name. Each one stays null until its setter
        /// runs.
        /// </summary>
        private string U;
        private string SI;
        private string COI;

        override public CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new ReactProtocol.Zenvovel.VO.ReactResponseVO.CustomerOrderQueryResponseVO();
        }

        override public bool IsSafeCommunicateUrl()
        {
            return true;
        }

        override protected void SetProtocolName()
        {
            protocolName = EProtocolName.customer_order_query.ToString();
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb_Values = new System.Text.StringBuilder();
            // An enum's ToString gives the member name, so once SetProtocolName has assigned
            // protocolName the header reads ##########customer_order_query########## followed by
            // CRLF.
            sb_Values.Append("##########" + protocolName + "##########\r\n");
            // A null field concatenates as empty, so an unset UserID gives <U></U>. The tags come
            // out in the order U, COI, SI, which is not the field order.
            sb_Values.Append("<U>" + U + "</U>");
            sb_Values.Append("<COI>" + COI + "</COI>");
            sb_Values.Append("<SI>" + SI + "</SI>");
            return sb_Values.ToString();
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
        /// 【SI】会话编号，64位整数 M A R 22 登录成功后获 得的SessionId。
        /// </summary>
        public long SessionID
        {
            // The long is kept as its decimal text, so 42 becomes "42".
            set { SI = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToLong(SI); }
        }
        /// <summary>
        /// 【COI】品种代码，字符串 M A R 33 
        /// </summary>
        public string CommodityID
        {
            set { COI = value; }
            get { return COI; }
        }
    }
}
