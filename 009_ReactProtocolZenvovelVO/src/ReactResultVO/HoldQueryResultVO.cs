/*
 * Holding query response header carrying, beside the inherited code and message, the total record
 * count TTLREC and the update time UT as raw strings.
 */
using System.Linq;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    /// <summary>
    /// 持仓查询响应原始报文
    /// </summary>
    public class HoldQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        /// <summary>
        /// 总行数
        /// </summary>
        private string TTLREC;
        /// <summary>
        /// 总行数
        /// </summary>
        public long TotalRecord
        {
            get
            {
                // Parses TTLREC on every access with the one-argument StrToLong; there is no
                // setter, so the count only changes if TTLREC is written directly.
                return ConvertType.StrToLong(this.TTLREC);
            }
        }
        /// <summary>
        /// 更新时间
        /// </summary>
        private string UT;
        /// <summary>
        /// 修改时间
        /// </summary>
        public string UpdateTime
        {
            get
            {
                return this.UT;
            }
        }
        /// <summary>
        /// 调试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Debug dump of all four values in their received text form.
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sb.Append("<TTLREC>" + this.TTLREC + "</TTLREC>");
            sb.Append("<UT>" + this.UT + "</UT>");
            return sb.ToString();
        }
    }
}
