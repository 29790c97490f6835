/*
 * Order cancel response that prints the inherited return code and message for debugging.
 */
using System.Linq;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    /// <summary>
    /// 撤单请求响应报文
    /// </summary>
    public class WithDrawOrderResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        /// <summary>
        /// 调试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // No conversion happens; the raw RETCODE and MESSAGE text is wrapped in tags, code
            // first.
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            return sb.ToString();
        }
    }
}
