/*
 * Carries the system status answer. The status code is read as a short through ConvertType, the
 * trade day is returned as stored text, and ToString appends SS and TD tags after the inherited
 * return code and message.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// SystemStatusQueryResponseVO的RESULT段
    /// </summary>
    public class SystemStatusQueryResultVO : RetResultVO
    {
        private string SS;            //系统状态
        private string TD;            //交易日

        /// <summary>
        /// 系统状态
        /// </summary>
        public short SystemStatus
        {
            // The value is converted on every read. The ESystemStatus enum in ReactService gives
            // names to the server codes 2, 3, 7 and 10, so a value read here can be compared with
            // that enum.
            get { return ConvertType.StrToShort(this.SS); }
        }

        /// <summary>
        /// 交易日
        /// </summary>
        public string TradeDay
        {
            // The trade day is returned as stored text, with no parsing.
            get { return this.TD; }
        }

        /// <summary>
        /// 调试用
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<SS>" + this.SS + "</SS>");
            sb.Append("<TD>" + this.TD + "</TD>");
            return sb.ToString();
        }
    }
}
