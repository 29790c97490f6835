/*
 * Holds the response to the get_interval_num protocol as a single result object, readable through
 * Result. ToString renders it as text under a '#'-framed header with the protocol name.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultVO;
using BillProtocol.Zenvovel.VO.BillResultListVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
	/// <summary>
	/// <para xml:lang="zh">仓单分割数选项数量响应VO</para>
	/// </summary>
	public class GetIntervalNumResponsetVO : ResponseVO
	{
		/// <summary>
		/// <para xml:lang="zh">得到协议名</para>
		/// </summary>
		protected override void SetProtocolName()
		{
			protocolName = EProtocolName.get_interval_num.ToString();
		}


		private GetIntervalNumResultVO RESULT;


		/// <summary>
		/// <para xml:lang="zh">结果VO</para>
		/// </summary>
		public GetIntervalNumResultVO Result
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
			// When no result is held, "RESULT为null" is written instead, so the dump still
			// completes and shows the missing part. Unlike the list responses, no trailing CRLF is
			// added.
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
