/*
 * Response for change_funds_password, holding the reply's RESULT as a ChangeFundPasswordResultVO.
 * Result is read-only and nothing in this class assigns RESULT. ToString prints the protocol
 * header, then either the result's text or a note that RESULT is null.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Text;
using SYSCommon.VO.ProtocolVO.CommonResultVO;

namespace SYSCommon.VO.ProtocolVO.CommonResponseVO
{
    public class ChangeFundPasswordResponseVO : ResponseVO
    {
        /// <summary>
        /// 结果
        /// </summary>
        private ChangeFundPasswordResultVO RESULT;


        public ChangeFundPasswordResultVO Result
        {
            get { return RESULT; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.change_funds_password.ToString();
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
