/*
 * Reply to the split-count query for a bill: how many numbers can be chosen and the start and end
 * of their range, each held as text and exposed as a long.
 */
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResultVO
{
	/// <summary>
	/// <para xml:lang="zh">仓单分割数选项数量响应结果</para>
	/// </summary>
	public class GetIntervalNumResultVO : ResultVO
	{
		private string NUM;//可选号数量
		private string SN;//起始号
		private string EN;//结束号

		/// <summary>可选号数量</summary>
		public long IntervalNum
		{
			// Each getter converts only its own field, on every call, so the three values are
			// never checked against one another.
			get { return ConvertType.StrToLong(NUM); }
		}

		/// <summary>起始号</summary>
		public long StartNO
		{
			get { return ConvertType.StrToLong(SN); }
		}

		/// <summary>结束号</summary>
		public long EndNO
		{
			get { return ConvertType.StrToLong(EN); }
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
			sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
			sb.Append("<NUM>" + NUM + "</NUM>");
			sb.Append("<SN>" + SN + "</SN>");
			sb.Append("<EN>" + EN + "</EN>");
			return sb.ToString();
		}
	}
}
