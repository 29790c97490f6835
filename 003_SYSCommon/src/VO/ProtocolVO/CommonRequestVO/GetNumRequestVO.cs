/*
 * Request for the getnum protocol that sends only the user ID in U. Unlike the other requests
 * here, it carries no session ID. GetResponseVO pairs it with GetNumResponseVO, and ToString
 * prints the header and U.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.ProtocolVO.CommonResponseVO;
using System.Text;

namespace SYSCommon.VO.ProtocolVO.CommonRequestVO
{
    public class GetNumRequestVO : RequestVO
    {
        public GetNumRequestVO()
		{
		}

        /// <summary>
        /// 交易商代码
        /// </summary>
        private string U;

        /// <summary>
        /// The only field this request carries, so it is the only value the output reflects.
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
      
       
        public override ResponseVO GetResponseVO()
        {
            return new GetNumResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.getnum.ToString();
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("##########" + this.protocolName + "##########\r\n");
            builder.Append("<U>" + this.U + "</U>");
            return builder.ToString();
        }
    }
}
