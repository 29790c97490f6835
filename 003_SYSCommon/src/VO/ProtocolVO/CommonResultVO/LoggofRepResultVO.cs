/*
 * Logoff reply that adds no fields of its own to ResultVO. ToString writes the inherited RETCODE
 * and MESSAGE as two tags, and a null value leaves its tag pair empty.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SYSCommon.VO.ProtocolVO.CommonResultVO
{
    public class LoggofRepResultVO : ResultVO
    {
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            builder.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            return builder.ToString();
        }
    }
}
