/*
 * Reply to a server time query. The date and time come as two strings and are returned as they
 * are, without being parsed into a DateTime.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResultVO
{
	/// <summary>
	/// <para xml:lang="zh">系统时间查询响应结果</para>
	/// </summary>
	public class SysTimeQueryResultVO : ResultVO
	{
		private string CU_D;//日期 yyyyMMdd
		private string CU_T;//时间 HH:mm:ss

		/// <summary>日期 yyyyMMdd</summary>
		public string CurrentDate
		{
			get { return CU_D; }
		}

		/// <summary>时间 HH:mm:ss</summary>
		public string CurrentTime
		{
			get { return CU_T; }
		}

		/// <summary>
		/// Writes CU_D and then CU_T after the code and message, so the date element comes before
		/// the time.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
			sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
			sb.Append("<CU_D>" + CU_D + "</CU_D>");
			sb.Append("<CU_T>" + CU_T + "</CU_T>");
			return sb.ToString();
		}
	}
}
