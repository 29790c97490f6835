/*
 * Delivery application response: the inherited return code and message plus the application number
 * DAN, read as a long.
 */
using System.Linq;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    /// <summary>
    /// 交收申请响应报文
    /// </summary>
    public class DeliveryApplyResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        /// <summary>
        /// 申请号
        /// </summary>
        private string DAN;
        /// <summary>
        /// 申请号
        /// </summary>
        public long ApplyID
        {
            // Parses DAN on each access; the text itself is never replaced, since no setter
            // exists.
            get { return ConvertType.StrToLong(DAN); }
        }
        /// <summary>
        /// 调试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Dumps the raw DAN text after the two inherited header fields.
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sb.Append("<DAN>" + this.DAN + "</DAN>");
            return sb.ToString();
        }
    }
}
