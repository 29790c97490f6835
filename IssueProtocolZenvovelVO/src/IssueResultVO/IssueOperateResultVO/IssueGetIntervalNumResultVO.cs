/*
 * Extends the base RESULT section with a start number and an end number. Both are returned as raw
 * strings with no parsing, and ToString appends them as <SN> and <EN> tags after the base text.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    using System.Text;

    /// <summary>
    /// IssueGetIntervalNumResponseVO的RESULT段
    /// </summary>
    public class IssueGetIntervalNumResultVO : RetResultVO
    {
        /// <summary>
        /// Neither value is converted, so a caller comparing the two as strings gets text ordering,
        /// in which "9" sorts after "10".
        /// </summary>
        private string SN;            //起始号
        private string EN;            //结束号

        /// <summary>
        /// 起始号
        /// </summary>
        public string StartNO
        {
            get { return this.SN; }
        }

        /// <summary>
        /// 结束号
        /// </summary>
        public string EndNO
        {
            get { return this.EN; }
        }

        /// <summary>
        /// 调试用
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<SN>" + this.SN + "</SN>");
            sb.Append("<EN>" + this.EN + "</EN>");
            return sb.ToString();
        }
    }
}
