/*
 * Holds an order's number and time as text, returning both as received; the order time is not
 * parsed, so its format is whatever the text carries.
 */
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 委托下单结果
    /// </summary>
    public class OrderResultVO : RetResultVO
    {
        private string ON; //委托号
        private string OT; //委托时间

        /// <summary>
        /// 委托号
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
            get { return this.OT; }
        }

        /// <summary>
        /// Appends ON before OT, after the RETCODE and MESSAGE text.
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
