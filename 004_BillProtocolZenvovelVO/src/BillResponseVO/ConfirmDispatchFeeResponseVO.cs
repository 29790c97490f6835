/*
 * Holds the response to the confirm_dispatchfee protocol as a single result object, readable
 * through Result. ToString renders it as text under a header naming the protocol.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
	/// <summary>
	/// <para xml:lang="zh">确认提取费协议响应VO</para>
	/// </summary>
	public class ConfirmDispatchFeeResponseVO : ResponseVO
	{
		/// <summary>
		/// <para xml:lang="zh">得到协议名</para>
		/// </summary>
		protected override void SetProtocolName()
		{
			protocolName = EProtocolName.confirm_dispatchfee.ToString();
		}


		private ConfirmDispatchFeeResultVO RESULT;


		/// <summary>
		/// <para xml:lang="zh">结果VO</para>
		/// </summary>
		public ConfirmDispatchFeeResultVO Result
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
			// With no result, the literal "RESULT为null" is appended in its place, so ToString
			// never calls a method on a null field and the output shows what was absent.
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
