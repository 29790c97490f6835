/*
 * Base of every response here that has a RESULT section: each subclass shown fixes TResult and
 * sets protocolName in SetProtocolName, and ToString prints both.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;

    /// <summary>
    /// 只有 RESULT 段的响应；子类给出协议名和 RESULT 的类型
    /// </summary>
    public abstract class ResultResponseVO<TResult> : ResponseVO
    {
        private TResult RESULT;

        public TResult Result
        {
            get { return RESULT; }
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            // Header then RESULT text, with no trailing newline. For example, protocolName
            // "orders" with a null RESULT yields "##########orders##########\r\nRESULT为null".
            str.Append("##########" + protocolName + "##########\r\n");
            if (this.RESULT != null)
            {
                str.Append(this.RESULT.ToString());
            }
            else
            {
                str.Append("RESULT为null");
            }
            return str.ToString();
        }
    }
}
