/*
 * Carries the order placement answer: an order number and an order time, both kept and returned as
 * plain strings with no parsing. ToString writes ON and OT tags after RetResultVO's RETCODE and
 * MESSAGE tags.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    using System.Text;

    /// <summary>
    /// OrderResponseVO的RESULT段
    /// </summary>
    public class OrderResultVO : RetResultVO
    {
        private string ON;            //委托单号
        private string OT;            //委托时间

        /// <summary>
        /// 委托单号
        /// </summary>
        public string OrderNO
        {
            get { return this.ON; }
        }

        /// <summary>
        /// 委托时间
        /// </summary>
        public string OrderTime
        {
            // The time is handed over as held text, so a caller that needs a date or time value
            // must parse it.
            get { return this.OT; }
        }

        /// <summary>
        /// 调试用
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<ON>" + this.ON + "</ON>");
            sb.Append("<OT>" + this.OT + "</OT>");
            return sb.ToString();
        }
    }
}
