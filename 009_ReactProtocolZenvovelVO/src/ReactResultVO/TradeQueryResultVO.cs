/*
 * Trade query response adding a record count from TC and a number from REW to the inherited return
 * code and message.
 */
using System.Linq;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    /// <summary>
    /// 成交查询响应报文
    /// </summary>
    public class TradeQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        /// <summary>
        /// 总行数
        /// </summary>
        private string TC;
        /// <summary>
        /// 总行数
        /// </summary>
        public long TotalRecord
        {
            // The count here comes from TC, not TTLREC as in the order and holding responses.
            get { return ConvertType.StrToLong(TC); }
        }

        /// <summary>
        /// 请求报文编号
        /// </summary>
        private string REW;
        /// <summary>
        /// 请求报文编号
        /// </summary>
        public long Direction
        {
            get { return ConvertType.StrToLong(REW); }
            // Direction reads and writes REW, documented as the request message number; the setter
            // stores the long as decimal text.
            set { this.REW = value.ToString(); }
        }


        /// <summary>
        /// 调试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Prints TC and REW raw.
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sb.Append("<TC>" + this.TC + "</TC>");
            sb.Append("<REW>" + this.REW + "</REW>");
            return sb.ToString();
        }
    }
}
