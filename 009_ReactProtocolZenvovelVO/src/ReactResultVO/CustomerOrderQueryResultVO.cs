/*
 * Client custom service query response that only adds a debugging ToString to the inherited
 * ResultVO fields.
 */
using System.Linq;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    /// <summary>
    /// 客户定制服务查询响应报文
    /// </summary>
    public class CustomerOrderQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        /// <summary>
        /// 调试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Concatenates the inherited RETCODE and MESSAGE into tag pairs; a null string yields
            // an empty element.
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            return sb.ToString();
        }
    }
}
