/*
 * Request for the get_frontend_ip protocol, carrying only the user ID and session ID.
 * GetResponseVO pairs it with GetFrontendIpResponseVO, whose result exposes the returned address
 * through IpAdress.
 */
using SYSCommon.VO.ProtocolVO.CommonResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using System.Text;

namespace SYSCommon.VO.ProtocolVO.CommonRequestVO
{
    public class GetFrontendIpRequestVO : RequestVO
    {
        /// <summary>
        /// 用户代码
        /// </summary>
        private string U;

        /// <summary>
        /// sessionId
        /// </summary>
        private string SI;
         public GetFrontendIpRequestVO()
		{
		}
        public override ResponseVO GetResponseVO()
        {
            return new GetFrontendIpResponseVO();
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.get_frontend_ip.ToString();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// SI keeps the session ID as text. The setter writes value.ToString() and the getter
        /// converts back with ConvertType.StrToLong, for example 555 to "555" and back to 555.
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// Prints the header line built from protocolName, then U and SI in tags named after the
        /// fields.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("##########" + this.protocolName + "##########\r\n");
            builder.Append("<U>" + this.U + "</U>");
            builder.Append("<SI>" + this.SI + "</SI>");
            return builder.ToString();
        }
    }

}
