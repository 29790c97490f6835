/*
 * Base for query answers that carry an update time. HoldDetailResultVO, HoldSumQueryResultVO and
 * OrderQueryResultVO derive from it and add nothing, so each exposes UT as a raw string.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    using System.Text;

    /// <summary>
    /// 带更新时间的查询结果
    /// </summary>
    public class UpdateTimeResultVO : RetResultVO
    {
        private string UT;            //更新时间

        /// <summary>
        /// 更新时间
        /// </summary>
        public string UpdateTime
        {
            get { return this.UT; }
        }

        /// <summary>
        /// 调试用
        /// </summary>
        public override string ToString()
        {
            // Base output comes first, so the text reads RETCODE, then MESSAGE, then UT.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<UT>" + this.UT + "</UT>");
            return sb.ToString();
        }
    }
}
