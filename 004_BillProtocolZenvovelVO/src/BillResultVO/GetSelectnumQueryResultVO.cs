/*
 * Reply to the query for numbers already selected. They arrive as one comma-separated string,
 * which SelectNums returns unsplit and ToString echoes after the code and message.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResultVO
{
	/// <summary>
	/// <para xml:lang="zh">查询所选号响应结果</para>
	/// </summary>
	public class GetSelectnumQueryResultVO : ResultVO
	{
		private string SNS;//已选号，逗号分隔

		/// <summary>已选号，逗号分隔</summary>
		public string SelectNums
		{
			get { return SNS; }
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
			sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
			sb.Append("<SNS>" + SNS + "</SNS>");
			return sb.ToString();
		}
	}
}
