/*
 * Extends the base RESULT section with three firm fields, each returned as the stored string with
 * no conversion. ToString appends them as <FI>, <FN> and <FS> tags after the base text.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    using System.Text;

    /// <summary>
    /// FirmInfoResponseVO的RESULT段
    /// </summary>
    public class FirmInfoResultVO : RetResultVO
    {
        private string FI;            //交易商代码
        private string FN;            //交易商名称
        /// <summary>
        /// Status is exposed as a string, not a number, so any check against it is a text
        /// comparison.
        /// </summary>
        private string FS;            //交易商状态

        /// <summary>
        /// 交易商代码
        /// </summary>
        public string FirmID
        {
            get { return this.FI; }
        }

        /// <summary>
        /// 交易商名称
        /// </summary>
        public string FirmName
        {
            get { return this.FN; }
        }

        /// <summary>
        /// 交易商状态
        /// </summary>
        public string FirmStatus
        {
            get { return this.FS; }
        }

        /// <summary>
        /// 调试用
        /// </summary>
        public override string ToString()
        {
            // The base section's tags come first, ahead of the firm fields.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<FI>" + this.FI + "</FI>");
            sb.Append("<FN>" + this.FN + "</FN>");
            sb.Append("<FS>" + this.FS + "</FS>");
            return sb.ToString();
        }
    }
}
