/*
 * Keeps the quantity that can be ordered as the text Q and parses it to a long on each read of
 * Quantity.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 参考委托数量查询结果
    /// </summary>
    public class OrderBuySellQtyQueryResultVO : RetResultVO
    {
        private string Q; //可委托数量

        /// <summary>
        /// 可委托数量
        /// </summary>
        public long Quantity
        {
            // Empty or missing text gives 0; text that is not a whole number, or overflows a long,
            // gives -1.
            get { return ConvertType.StrToLong(this.Q); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<Q>" + this.Q + "</Q>");
            return sb.ToString();
        }
    }
}
