/*
 * Writes the RETCODE and MESSAGE values as elements; the subclasses here that override ToString
 * start from this text and append their own elements after it.
 */
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO
{
    /// <summary>
    /// 只有返回码和说明的结果（RESULT 段）
    /// </summary>
    public class RetResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            return sb.ToString();
        }
    }
}
