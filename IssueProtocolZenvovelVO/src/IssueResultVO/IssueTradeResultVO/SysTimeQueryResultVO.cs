/*
 * Carries the system time answer: a check sequence number and the server time, both exposed as the
 * raw strings they are held in. ToString appends NUM and then TM after the return code and message
 * from RetResultVO.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    using System.Text;

    /// <summary>
    /// SysTimeQueryResponseVO的RESULT段
    /// </summary>
    public class SysTimeQueryResultVO : RetResultVO
    {
        private string NUM;           //校验序号
        private string TM;            //系统时间

        /// <summary>
        /// 校验序号
        /// </summary>
        public string Number
        {
            get { return this.NUM; }
        }

        /// <summary>
        /// 系统时间
        /// </summary>
        public string SysTime
        {
            // No conversion to a date or time type happens here, so the format is whatever the
            // field holds.
            get { return this.TM; }
        }

        /// <summary>
        /// 调试用
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<NUM>" + this.NUM + "</NUM>");
            sb.Append("<TM>" + this.TM + "</TM>");
            return sb.ToString();
        }
    }
}
