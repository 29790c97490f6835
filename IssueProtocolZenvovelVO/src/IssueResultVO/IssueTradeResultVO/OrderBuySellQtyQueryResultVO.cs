/*
 * Carries the orderable-quantity answer. The quantity stays as text in Q and is read as a long
 * through ConvertType, and ToString adds a Q tag after the inherited return code and message.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// OrderBuySellQtyQueryResponseVO的RESULT段
    /// </summary>
    public class OrderBuySellQtyQueryResultVO : RetResultVO
    {
        private string Q;             //可委托数量

        /// <summary>
        /// 可委托数量
        /// </summary>
        public long Quantity
        {
            // The string is converted on every read and is never stored as a number.
            get { return ConvertType.StrToLong(this.Q); }
        }

        /// <summary>
        /// 调试用
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<Q>" + this.Q + "</Q>");
            return sb.ToString();
        }
    }
}
