/*
 * Base for responses with a single RESULT section. Subclasses set protocolName and fix TResult,
 * and ToString renders the header line plus the result's own text.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO
{
    /// <summary>
    /// 只有 RESULT 段的响应；子类给出协议名和 RESULT 的类型
    /// </summary>
    public abstract class ResultResponseVO<TResult> : ResponseVO
    {
        private TResult RESULT;

        public TResult Result
        {
            get { return this.RESULT; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            // A missing RESULT prints a fixed marker instead of failing on the ToString call.
            if (this.RESULT != null)
            {
                sb.Append(this.RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }
            return sb.ToString();
        }
    }
}
