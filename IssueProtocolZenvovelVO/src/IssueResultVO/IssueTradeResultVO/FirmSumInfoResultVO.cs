/*
 * Holds a trading firm's fund summary as three raw strings and exposes each as a double,
 * converting it through ConvertType on every read instead of once. ToString appends BAL, UF and FF
 * tags after the return code and message that RetResultVO writes.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// FirmSumInfoResponseVO的RESULT段
    /// </summary>
    public class FirmSumInfoResultVO : RetResultVO
    {
        /// <summary>
        /// The raw text stays unparsed, so ToString shows exactly what is held even when it is not
        /// a number.
        /// </summary>
        private string BAL;           //资金余额
        private string UF;            //可用资金
        private string FF;            //冻结资金

        /// <summary>
        /// 资金余额
        /// </summary>
        public double Balance
        {
            // Nothing is cached, so every read parses the string again.
            get { return ConvertType.StrToDouble(this.BAL); }
        }

        /// <summary>
        /// 可用资金
        /// </summary>
        public double UsableFunds
        {
            get { return ConvertType.StrToDouble(this.UF); }
        }

        /// <summary>
        /// 冻结资金
        /// </summary>
        public double FrozenFunds
        {
            get { return ConvertType.StrToDouble(this.FF); }
        }

        /// <summary>
        /// 调试用
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<BAL>" + this.BAL + "</BAL>");
            sb.Append("<UF>" + this.UF + "</UF>");
            sb.Append("<FF>" + this.FF + "</FF>");
            return sb.ToString();
        }
    }
}
