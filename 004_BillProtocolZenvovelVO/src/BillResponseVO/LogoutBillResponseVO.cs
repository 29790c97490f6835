/*
 * Holds the response to the logout_bill protocol as a single result object, exposed read-only
 * through Result. ToString renders it as text beneath a header with the protocol name.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
	/// <summary>
	/// <para xml:lang="zh">注销入库仓单协议响应VO</para>
	/// </summary>
	public class LogoutBillResponseVO : ResponseVO
	{
		/// <summary>
		/// <para xml:lang="zh">得到协议名</para>
		/// </summary>
		protected override void SetProtocolName()
		{
			protocolName = EProtocolName.logout_bill.ToString();
		}


		private LogoutBillResultVO RESULT;


		/// <summary>
		/// <para xml:lang="zh">结果VO</para>
		/// </summary>
		public LogoutBillResultVO Result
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
			// The null branch writes the literal "RESULT为null", so ToString works whether or not a
			// result was filled in.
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
