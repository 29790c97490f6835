/*
 * Keeps the delivery fund as the text DF and parses it each time DeliveryFund is read; ToString
 * appends the DF element after RETCODE and MESSAGE.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 交收资金查询结果
    /// </summary>
    public class SaleDeliveryFundApplyResultVO : RetResultVO
    {
        private string DF; //交收资金

        /// <summary>
        /// 交收资金
        /// </summary>
        public double DeliveryFund
        {
            // Parsed with the invariant culture, and thousands separators are accepted, so
            // "1,234.5" gives 1234.5; missing or unreadable text gives 0, the same as a real zero.
            get { return ConvertType.StrToDouble(this.DF); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<DF>" + this.DF + "</DF>");
            return sb.ToString();
        }
    }
}
