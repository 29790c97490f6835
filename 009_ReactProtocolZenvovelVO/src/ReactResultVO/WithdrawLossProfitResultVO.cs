/*
 * Response to removing stop profit and stop loss, with a debug ToString as its only member.
 */
using System.Linq;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    /// <summary>
    /// 移除止盈止损响应报文
    /// </summary>
    public class WithdrawLossProfitResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        /// <summary>
        /// 调试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Wraps the inherited RETCODE and MESSAGE strings in tags; a null one appears as an
            // empty element.
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            return sb.ToString();
        }
    }
}
