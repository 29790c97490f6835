/*
 * Holds the response to the register_bill_apply_query protocol as a result object plus a list
 * wrapper whose RegisterBillApplyInfoList holds the returned entries. Both are exposed through
 * getters only, and ToString renders them as text, marking any null part.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultVO;
using BillProtocol.Zenvovel.VO.BillResultListVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
	/// <summary>
	/// <para xml:lang="zh">入库申请查询协议响应VO</para>
	/// </summary>
	public class RegisterBillApplyQueryResponseVO : ResponseVO
	{
		/// <summary>
		/// <para xml:lang="zh">得到协议名</para>
		/// </summary>
		protected override void SetProtocolName()
		{
			// The enum member's name, register_bill_apply_query, is stored as protocolName and
			// shown in the ToString header.
			protocolName = EProtocolName.register_bill_apply_query.ToString();
		}

		private RegisterBillApplyQueryResultVO RESULT;

		private RegisterBillApplyQueryResultListVO RESULTLIST;

		/// <summary>
		/// <para xml:lang="zh">查询结果</para>
		/// </summary>
		public RegisterBillApplyQueryResultVO Result
		{
			get { return RESULT; }
		}

		/// <summary>
		/// <para xml:lang="zh">入库申请列表</para>
		/// </summary>
		public RegisterBillApplyQueryResultListVO ResultList
		{
			get { return RESULTLIST; }
		}

		/// <summary>
		/// <para xml:lang="zh">报文中body段的XML格式字符串</para>
		/// </summary>
		public override String ToString()
		{
			StringBuilder sbXml = new StringBuilder();
			sbXml.Append("##########" + protocolName + "##########\r\n");
			if (RESULT != null)
			{
				sbXml.Append(RESULT.ToString());
			}
			else 
			{
				sbXml.Append("RESULT为null");
			}
			// The separator is appended in every case, so list lines never run into the result
			// text.
			sbXml.Append("\r\n");
			// The wrapper is checked before its inner list, and each null gets its own marker. An
			// empty list adds nothing after the separator, while three entries add three
			// CRLF-terminated lines in list order.
			if (RESULTLIST != null)
			{
				if (RESULTLIST.RegisterBillApplyInfoList != null)
				{
					for(int i=0;i<RESULTLIST.RegisterBillApplyInfoList.Count;i++)
					{
						sbXml.Append(RESULTLIST.RegisterBillApplyInfoList[i].ToString()+"\r\n");
					}
				}
				else 
				{
					sbXml.Append("RESULTLIST.RegisterBillApplyInfoList为null");
				}
			}
			else 
			{
				sbXml.Append("RESULTLIST为null");
			}
			return sbXml.ToString();
		}
	}
}
