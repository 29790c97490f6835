/*
 * Response for change_user_password, holding its RESULT as a ChgPwdRepResultVO. Result is
 * read-only in this class. ToString prints the protocol header, then the result's RETCODE and
 * MESSAGE tags, or a note when RESULT is still null.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.ProtocolVO.CommonResultVO;

namespace SYSCommon.VO.ProtocolVO.CommonResponseVO
{
    public class ChgPwdResponseVO : ResponseVO
    {
        private ChgPwdRepResultVO RESULT;

        public ChgPwdRepResultVO Result
        {
            get { return RESULT; }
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
            this.protocolName = EProtocolName.change_user_password.ToString();
        }
    }
}
