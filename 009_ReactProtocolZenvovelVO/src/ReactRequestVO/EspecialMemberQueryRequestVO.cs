/*
 * Builds an otherfirm_query request for a user session, with a flag chosen through IsGetDefault.
 * The flag and the session are numeric on the property side and decimal strings in the fields.
 * ToString renders U, SI and ISD, and GetResponseVO returns a new EspecialMemberQueryResponseVO.
 */
namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class EspecialMemberQueryRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO
    {
        private string U;
        private string ISD;
        private string SI;

        override public CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new ReactProtocol.Zenvovel.VO.ReactResponseVO.EspecialMemberQueryResponseVO();
        }

        override public bool IsSafeCommunicateUrl()
        {
            return true;
        }

        override protected void SetProtocolName()
        {
            // The protocol name is otherfirm_query, which differs from the class name. The enum
            // member, not the class name, is what lands in protocolName and in the ToString
            // header.
            protocolName = EProtocolName.otherfirm_query.ToString();
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb_Values = new System.Text.StringBuilder();
            sb_Values.Append("##########" + protocolName + "##########\r\n");
            sb_Values.Append("<U>" + U + "</U>");
            sb_Values.Append("<SI>" + SI + "</SI>");
            // ISD comes last. If IsGetDefault was never set, the output is <ISD></ISD>.
            sb_Values.Append("<ISD>" + ISD + "</ISD>");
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
        /// 【ISD】是否取得登录可用客户，“0”代表不是， “1”代表是
        /// </summary>
        public short IsGetDefault
        {
            // The summary gives meaning only to 0 and 1, but this short setter accepts any value,
            // so 2 would be stored as "2" unchanged.
            set { ISD = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToShort(ISD); }
        }
        /// <summary>
        /// 【SI】会话编号，64位整数 M A R 22 登录成功后获 得的SessionId。
        /// </summary>
        public long SessionID
        {
            set { SI = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToLong(SI); }
        }
    }
}
