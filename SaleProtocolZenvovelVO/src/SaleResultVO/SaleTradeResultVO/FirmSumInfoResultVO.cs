/*
 * Holds a firm code and three fund amounts as text; the amounts are parsed to double on every
 * property read rather than once.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 会员资金汇总查询结果
    /// </summary>
    public class FirmSumInfoResultVO : RetResultVO
    {
        /// <summary>
        /// The amounts are kept as text and never parsed here, so ToString writes back exactly what
        /// was received.
        /// </summary>
        private string FI; //交易商代码
        private string BAL; //资金余额
        private string UF; //可用资金
        private string FF; //冻结资金

        /// <summary>
        /// 交易商代码
        /// </summary>
        public string FirmID
        {
            get { return this.FI; }
        }

        /// <summary>
        /// 资金余额
        /// </summary>
        public double Balance
        {
            // Uses the invariant culture and accepts thousands separators: "12,000.50" gives
            // 12000.5; missing or unreadable text gives 0, so a zero balance looks the same as an
            // absent one.
            get { return ConvertType.StrToDouble(this.BAL); }
        }

        /// <summary>
        /// 可用资金
        /// </summary>
        public double UsableFund
        {
            get { return ConvertType.StrToDouble(this.UF); }
        }

        /// <summary>
        /// 冻结资金
        /// </summary>
        public double FrozenFund
        {
            get { return ConvertType.StrToDouble(this.FF); }
        }

        /// <summary>
        /// Appends FI, BAL, UF and FF in that order after the RETCODE and MESSAGE text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<FI>" + this.FI + "</FI>");
            sb.Append("<BAL>" + this.BAL + "</BAL>");
            sb.Append("<UF>" + this.UF + "</UF>");
            sb.Append("<FF>" + this.FF + "</FF>");
            return sb.ToString();
        }
    }
}
