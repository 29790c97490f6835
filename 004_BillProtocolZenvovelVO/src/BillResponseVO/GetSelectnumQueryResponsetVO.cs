/*
 * Holds the response to the getselectnum_query protocol as a single result object readable through
 * Result. ToString formats it as text behind a header line framed by ten '#' characters on each
 * side.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultVO;
using BillProtocol.Zenvovel.VO.BillResultListVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
	/// <summary>
	/// <para xml:lang="zh">取得整份仓单分割数选项数量响应VO</para>
	/// </summary>
	public class GetSelectnumQueryResponsetVO : ResponseVO
	{
		/// <summary>
		/// <para xml:lang="zh">得到协议名</para>
		/// </summary>
		protected override void SetProtocolName()
		{
			protocolName = EProtocolName.getselectnum_query.ToString();
		}


		private GetSelectnumQueryResultVO RESULT;


		/// <summary>
		/// <para xml:lang="zh">结果VO</para>
		/// </summary>
		public GetSelectnumQueryResultVO Result
		{
			get { return RESULT; }
		}


		/// <summary>
		/// <para xml:lang="zh">报文中body段的XML格式字符串</para>
		/// </summary>
		public override String ToString()
		{
			StringBuilder sbXml = new StringBuilder();
			sbXml.Append("##########" + protocolName + "##########\r\n");
			// If the result is null, the marker "RESULT为null" takes its place. This keeps the dump
			// from failing and makes the absence visible, and nothing follows either branch.
			if (RESULT != null)
			{
				sbXml.Append(RESULT.ToString());
			}
			else 
			{
				sbXml.Append("RESULT为null");
			}
			return sbXml.ToString();
		}
	}
}
