using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResultVO
{
	/// <summary>
	/// <para xml:lang="zh">确认提货/配送费用响应结果</para>
	/// </summary>
	public class ConfirmDispatchFeeResultVO : ResultVO
	{
		/// <summary>
		/// Has no fields of its own; only the base RETCODE and MESSAGE are written.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
			sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
			return sb.ToString();
		}
	}
}
