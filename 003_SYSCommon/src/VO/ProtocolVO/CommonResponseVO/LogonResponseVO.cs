/*
 * Response for logon, holding its RESULT as a LogonRepResultVO. It is the only response shown here
 * whose Result has a setter, so callers can replace or clear the stored result. ToString prints
 * the header and the result's text, or a note when RESULT is null.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.ProtocolVO.CommonResultVO;

namespace SYSCommon.VO.ProtocolVO.CommonResponseVO
{
    public class LogonResponseVO : ResponseVO
    {
        private LogonRepResultVO RESULT;

        public LogonRepResultVO Result
        {
            get { return RESULT; }
            set { RESULT = value; }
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

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.logon.ToString();
        }
    }
}
