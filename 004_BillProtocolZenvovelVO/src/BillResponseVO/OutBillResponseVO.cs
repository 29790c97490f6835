/*
 * Holds the response to the out_bill protocol as a single result object, readable through Result.
 * ToString renders it as text after a header line naming the protocol.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
	/// <summary>
	/// <para xml:lang="zh">出库仓单协议响应VO</para>
	/// </summary>
	public class OutBillResponseVO : ResponseVO
	{
		/// <summary>
		/// <para xml:lang="zh">得到协议名</para>
		/// </summary>
		protected override void SetProtocolName()
		{
			protocolName = EProtocolName.out_bill.ToString();
		}


		private OutBillResultVO RESULT;


		/// <summary>
		/// <para xml:lang="zh">结果VO</para>
		/// </summary>
		public OutBillResultVO Result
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
			// With no result, the literal "RESULT为null" is appended instead, so ToString neither
			// fails nor hides the missing part.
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
