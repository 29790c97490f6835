/*
 * Request for the logoff protocol, holding the user ID, session ID and a logoff type in U, SI and
 * LT. All three appear in ToString after the protocol header. GetResponseVO pairs the request with
 * LogoffResponseVO.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.ProtocolVO.CommonResponseVO;
using UtilCommon;
using SYSCommon.Enum;

namespace SYSCommon.VO.ProtocolVO.CommonRequestVO
{
    public class LogoffRequestVO : RequestVO
    {
		public LogoffRequestVO()
		{
		}

        /// <summary>
        /// U：交易商代码 null
        /// </summary>
        private string U;


        /// <summary>
        /// SI：sessionId
        /// </summary>
        private string SI;


        /// <summary>
        /// LT 登录类型
        /// </summary>
        private string LT;

        public override ResponseVO GetResponseVO()
        {
            return new LogoffResponseVO();
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.logoff.ToString();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            builder.Append("##########" + this.protocolName + "##########\r\n");
            builder.Append("<U>" + this.U + "</U>");
            builder.Append("<SI>" + this.SI + "</SI>");
            builder.Append("<LT>" + this.LT + "</LT>");
            return builder.ToString();
        }

        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// Kept as text in SI. Assigning 77 stores "77", and reading parses it back through
        /// ConvertType.StrToLong.
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// Writes LT, the field whose comment calls it the logon type. The value is passed through
        /// unchanged.
        /// </summary>
        public string LogoffType
        {
            get { return LT; }
            set { LT = value; }
        }
    }
}
