/*
 * Keeps the transfer fund as the text TF and parses it each time TransferFund is read; ToString
 * appends the TF element after RETCODE and MESSAGE.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 过户资金查询结果
    /// </summary>
    public class SaleTransferFundApplyResultVO : RetResultVO
    {
        private string TF; //过户资金

        /// <summary>
        /// 过户资金
        /// </summary>
        public double TransferFund
        {
            // Parsed with the invariant culture, and thousands separators are accepted, so
            // "2,000.25" gives 2000.25; missing or unreadable text gives 0, the same as a real
            // zero.
            get { return ConvertType.StrToDouble(this.TF); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<TF>" + this.TF + "</TF>");
            return sb.ToString();
        }
    }
}
