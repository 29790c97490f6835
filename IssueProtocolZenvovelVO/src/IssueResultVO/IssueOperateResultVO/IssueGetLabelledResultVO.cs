/*
 * Extends the base RESULT section with one string of selectable numbers, which LabelledNumbers
 * returns unchanged and ToString appends as an <LN> tag after the base text.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    using System.Text;

    /// <summary>
    /// IssueGetLabelledResponseVO的RESULT段
    /// </summary>
    public class IssueGetLabelledResultVO : RetResultVO
    {
        private string LN;            //可选号码

        /// <summary>
        /// 可选号码
        /// </summary>
        public string LabelledNumbers
        {
            get { return this.LN; }
        }

        /// <summary>
        /// 调试用
        /// </summary>
        public override string ToString()
        {
            // Seeded with base.ToString(), so the base tags come first and <LN> comes last.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<LN>" + this.LN + "</LN>");
            return sb.ToString();
        }
    }
}
