/*
 * Carries only the user ID and session number for a firmfunds_info request and pairs it with a new
 * FirmFundsQueryResponseVO. Both values are kept as strings, and the session number is converted
 * to and from long by its property. ToString prints both after a protocol header.
 */
namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class FirmFundsQueryRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO
    {
        private string U;
        private string SI;

        override public CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new ReactProtocol.Zenvovel.VO.ReactResponseVO.FirmFundsQueryResponseVO();
        }

        override public bool IsSafeCommunicateUrl()
        {
            return true;
        }

        override protected void SetProtocolName()
        {
            // The enum member name firmfunds_info becomes both protocolName and the ToString
            // header text.
            protocolName = EProtocolName.firmfunds_info.ToString();
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb_Values = new System.Text.StringBuilder();
            sb_Values.Append("##########" + protocolName + "##########\r\n");
            sb_Values.Append("<U>" + U + "</U>");
            // With UserID "a" and SessionID 9, the body after the header reads <U>a</U><SI>9</SI>.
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
            // A negative value keeps its sign in the text, so -1 becomes "-1".
            set { SI = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToLong(SI); }
        }
    }
}
