/*
 * Base for result segments that hold only a return code and a message. Its ToString renders the
 * inherited RETCODE and MESSAGE as tags, and each derived result's ToString starts from this text.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultVO
{
    using System.Text;

    /// <summary>
    /// 只有返回码和说明的RESULT段
    /// </summary>
    public class RetResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        /// <summary>
        /// 调试用
        /// </summary>
        public override string ToString()
        {
            // The builder starts empty rather than from base.ToString, so these two tags head
            // every derived result's output.
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            return sb.ToString();
        }
    }
}
