/*
 * Reply listing every number still available in a range. The list stays one comma-separated
 * string, and ToString echoes it after the code and message.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResultVO
{
	/// <summary>
	/// <para xml:lang="zh">区间所有可用选号响应结果</para>
	/// </summary>
	public class GetLabelledResultVO : ResultVO
	{
		private string LNS;//区间内可用选号，逗号分隔

		/// <summary>区间内可用选号，逗号分隔</summary>
		public string LabelledNums
		{
			// Returned unsplit, exactly as held, commas included.
			get { return LNS; }
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
			sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
			sb.Append("<LNS>" + LNS + "</LNS>");
			return sb.ToString();
		}
	}
}
