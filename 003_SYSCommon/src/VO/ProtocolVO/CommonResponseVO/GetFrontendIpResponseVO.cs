/*
 * Response for get_frontend_ip, holding its RESULT as a GetFrontendIpRepResultVO. The address
 * itself is read through Result.IpAdress. Result has no setter here, and ToString prints the
 * header followed by the result's tags, or a note when RESULT is null.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.ProtocolVO.CommonResultVO;

namespace SYSCommon.VO.ProtocolVO.CommonResponseVO
{
    public class GetFrontendIpResponseVO : ResponseVO
    {
        /// <summary>
        /// 结果
        /// </summary>

        GetFrontendIpRepResultVO RESULT;


        public GetFrontendIpRepResultVO Result
        {
            get { return RESULT; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.get_frontend_ip.ToString();
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            builder.Append("##########" + this.protocolName + "##########\r\n");
            if (this.RESULT != null)
            {
                builder.Append(this.RESULT.ToString());
            }
            else
            {
                builder.Append("RESULT为null");
            }
            return builder.ToString();
        }
    }

}
