/*
 * Adds a maximum-quantity field to the base RESULT section, which MaxQty parses to long through
 * ConvertType on every read. The purchase, ratio-assign and reissue max-quantity result types
 * derive from it and add nothing.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    using System.Text;
    using UtilCommon;

    /// <summary>
    /// 最大数量查询结果
    /// </summary>
    public class MaxQtyResultVO : RetResultVO
    {
        private string MQ;            //最大数量

        /// <summary>
        /// 最大数量
        /// </summary>
        public long MaxQty
        {
            get { return ConvertType.StrToLong(this.MQ); }
        }

        /// <summary>
        /// 调试用
        /// </summary>
        public override string ToString()
        {
            // Appends <MQ> after the base class's text.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<MQ>" + this.MQ + "</MQ>");
            return sb.ToString();
        }
    }
}
