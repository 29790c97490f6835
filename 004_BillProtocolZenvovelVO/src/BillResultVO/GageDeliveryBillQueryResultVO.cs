/*
 * Reply to a gage delivery bill query: ResultVO's code and message plus the record total of every
 * page, read as a long through TotalCount.
 */
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResultVO
{
	/// <summary>
	/// <para xml:lang="zh">抵顶交收仓单查询响应结果</para>
	/// </summary>
	public class GageDeliveryBillQueryResultVO : ResultVO
	{
		private string TTLREC;//总记录数（所有页）

		/// <summary>总记录数（所有页）</summary>
		public long TotalCount
		{
			get { return ConvertType.StrToLong(TTLREC); }
		}

		public override string ToString()
		{
			// Builds the text in one StringBuilder, one element per field.
			StringBuilder sb = new StringBuilder();
			sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
			sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
			sb.Append("<TTLREC>" + TTLREC + "</TTLREC>");
			return sb.ToString();
		}
	}
}
