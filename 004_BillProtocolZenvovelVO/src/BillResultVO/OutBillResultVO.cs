/*
 * Reply to an out-bill application. Only the return code and message, both inherited, are kept and
 * written by ToString.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResultVO
{
	/// <summary>
	/// <para xml:lang="zh">出库申请响应结果</para>
	/// </summary>
	public class OutBillResultVO : ResultVO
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
