/*
 * Reply to splitting a bill. It has no fields beyond ResultVO's, so its ToString output is the
 * return code and the message.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResultVO
{
	/// <summary>
	/// <para xml:lang="zh">拆单响应结果</para>
	/// </summary>
	public class SpearateBillResultVO : ResultVO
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
