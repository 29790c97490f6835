/*
 * Order query response header with a total row count and an update time added to the inherited
 * return code and message.
 */
using System.Linq;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    /// <summary>
    /// 订单查询响应报文
    /// </summary>
    public class OrderQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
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
            // Reparses TTLREC each time; no value is cached and no setter exists.
            get { return ConvertType.StrToLong(TTLREC); }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        private string UT;
        /// <summary>
        /// 修改时间
        /// </summary>
        public string UpdateTime
        {
            // UpdateTime gives back UT exactly as received.
            get { return UT; }
        }
        /// <summary>
        /// 调试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Prints the raw strings, so a null TTLREC shows as an empty tag even though
            // TotalRecord converts it.
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sb.Append("<TTLREC>" + this.TTLREC + "</TTLREC>");
            sb.Append("<UT>" + this.UT + "</UT>");
            return sb.ToString();
        }
    }
}
