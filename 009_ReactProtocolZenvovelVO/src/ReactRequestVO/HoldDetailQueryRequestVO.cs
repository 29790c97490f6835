/*
 * Builds a holddetail_query request from a user ID, a session number and an optional
 * modification-time filter, and pairs it with a new HoldDetailQueryResponseVO. The session number
 * is converted between long and text, while UpdateTime passes through as a plain string. ToString
 * lists U, SI and UT after a protocol header.
 */
namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class HoldDetailQueryRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO
    {
        private string U;
        private string SI;
        /// <summary>
        /// UT is the only value here that the summaries mark optional (O rather than M).
        /// </summary>
        private string UT;

        override public CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new ReactProtocol.Zenvovel.VO.ReactResponseVO.HoldDetailQueryResponseVO();
        }

        override public bool IsSafeCommunicateUrl()
        {
            return true;
        }

        override protected void SetProtocolName()
        {
            protocolName = EProtocolName.holddetail_query.ToString();
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb_Values = new System.Text.StringBuilder();
            sb_Values.Append("##########" + protocolName + "##########\r\n");
            sb_Values.Append("<U>" + U + "</U>");
            sb_Values.Append("<SI>" + SI + "</SI>");
            // UT is written as given. An unset UpdateTime yields an empty <UT></UT> element, not a
            // missing tag.
            sb_Values.Append("<UT>" + UT + "</UT>");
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
            set { SI = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToLong(SI); }
        }

        /// <summary>
        /// 【UT】修改时间，日期时间 O A R 8 仅查询服务器修改时间大于等于此时间的记录，YYYY-MM-DD HH:NN:SS
        /// </summary>
        public string UpdateTime
        {
            // No parsing or format check happens here, so the caller must supply text in the
            // YYYY-MM-DD HH:NN:SS form that the summary names.
            set { UT = value; }
            get { return UT; }
        }
    }
}
