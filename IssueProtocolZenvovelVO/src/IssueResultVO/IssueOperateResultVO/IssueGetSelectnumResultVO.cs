/*
 * Extends the base RESULT section with one string of already-chosen numbers, exposed raw through
 * SelectNo and dumped as an <N> tag after the base text.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    using System.Text;

    /// <summary>
    /// IssueGetSelectnumResponseVO的RESULT段
    /// </summary>
    public class IssueGetSelectnumResultVO : RetResultVO
    {
        private string N;             //已选号码

        /// <summary>
        /// 已选号码
        /// </summary>
        public string SelectNo
        {
            get { return this.N; }
        }

        /// <summary>
        /// 调试用
        /// </summary>
        public override string ToString()
        {
            // The base output comes first and then <N>, and a null N yields <N></N>.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<N>" + this.N + "</N>");
            return sb.ToString();
        }
    }
}
