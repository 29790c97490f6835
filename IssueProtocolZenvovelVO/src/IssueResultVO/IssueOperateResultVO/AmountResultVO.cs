/*
 * Adds a single amount field to the base RESULT section, and Amount parses it to double with
 * ConvertType on each read.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 带金额的RESULT段
    /// </summary>
    public class AmountResultVO : RetResultVO
    {
        private string AMT;           //所需资金

        /// <summary>
        /// 所需资金
        /// </summary>
        public double Amount
        {
            get { return ConvertType.StrToDouble(this.AMT); }
        }

        /// <summary>
        /// 调试用
        /// </summary>
        public override string ToString()
        {
            // Starts from the base class's text, so the <AMT> tag follows whatever the base emits
            // and the two form one combined dump.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<AMT>" + this.AMT + "</AMT>");
            return sb.ToString();
        }
    }
}
