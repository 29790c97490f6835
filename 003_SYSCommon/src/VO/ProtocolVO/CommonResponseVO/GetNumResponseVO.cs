/*
 * Response for getnum, holding its RESULT as a GetNumResponseResult. That type does not derive
 * from ResultVO, so this result offers no RETCODE or MESSAGE, only the parsed Number. ToString
 * prints the header and the NUM tag, or a note when RESULT is null.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.ProtocolVO.CommonResultVO;

namespace SYSCommon.VO.ProtocolVO.CommonResponseVO
{
    public class GetNumResponseVO : ResponseVO
    {
        private GetNumResponseResult RESULT;

        public GetNumResponseResult Result
        {
            get { return RESULT; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.getnum.ToString();
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("##########" + this.protocolName + "##########\r\n");
            if (RESULT != null)
            {
                builder.Append(RESULT.ToString());
            }
            else
            {
                builder.Append("RESULT为null");
            }
            return builder.ToString();
        }
    }

    
}
