/*
 * Warehouse receipt query response adding no fields beyond ResultVO, only a debug ToString.
 */
using System.Linq;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    /// <summary>
    /// 仓单查询响应报文
    /// </summary>
    public class DeliveryBillQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        /// <summary>
        /// 调试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Builds the two inherited header values into tag pairs in a fixed order, code before
            // message.
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            return sb.ToString();
        }
    }
}
