/*
 * Commodity query response header, adding nothing to ResultVO but a debug ToString.
 */
using System.Linq;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    /// <summary>
    /// 商品查询响应报文
    /// </summary>
    public class CommodityQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        /// <summary>
        /// 调试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // RETCODE and MESSAGE are inherited from ResultVO; a null value appears as an empty
            // tag pair.
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            return sb.ToString();
        }
    }
}
