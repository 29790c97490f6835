/*
 * System status response: the inherited return code and message plus the market state SS, read as
 * a short.
 */
using System.Linq;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    /// <summary>
    /// 系统状态查询响应报文
    /// </summary>
    public class SysStatusQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        /// <summary>
        /// 市场状态
        /// </summary>
        private string SS;
        /// <summary>
        /// 市场状态
        /// </summary>
        public short SysStatus
        {
            // SS is converted with the one-argument StrToShort on every read; the class does not
            // restrict the result to any set of states.
            get { return ConvertType.StrToShort(SS); }
        }
        /// <summary>
        /// 调试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shows SS raw.
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sb.Append("<SS>" + this.SS + "</SS>");
            return sb.ToString();
        }
    }
}
