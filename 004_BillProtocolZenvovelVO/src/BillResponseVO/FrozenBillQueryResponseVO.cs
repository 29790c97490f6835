/*
 * Holds the response to the frozen_bill_query protocol: a result object and a list wrapper
 * carrying FrozenBillInfoList, both read-only. ToString renders everything as text and guards the
 * result, the wrapper and the inner list separately against null.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultVO;
using BillProtocol.Zenvovel.VO.BillResultListVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
	/// <summary>
	/// <para xml:lang="zh">冻结仓单查询协议响应VO</para>
	/// </summary>
	public class FrozenBillQueryResponseVO : ResponseVO
	{
		/// <summary>
		/// <para xml:lang="zh">得到协议名</para>
		/// </summary>
		protected override void SetProtocolName()
		{
			// protocolName becomes frozen_bill_query, the enum member's name, which ToString uses
			// in its header.
			protocolName = EProtocolName.frozen_bill_query.ToString();
		}

		private FrozenBillQueryResultVO RESULT;

		private FrozenBillQueryResultListVO RESULTLIST;

		/// <summary>
		/// <para xml:lang="zh">结果</para>
		/// </summary>
		public FrozenBillQueryResultVO Result
		{
			get { return RESULT; }
		}

		/// <summary>
		/// <para xml:lang="zh">冻结仓单列表</para>
		/// </summary>
		public FrozenBillQueryResultListVO ResultList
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
			// This CRLF comes after the result section whether or not the result was null.
			sbXml.Append("\r\n");
			// The inner list is only read after the wrapper passes its null check. If the list is
			// empty, nothing follows the separator, unlike the visible marker printed for a null
			// list.
			if (RESULTLIST != null)
			{
				if (RESULTLIST.FrozenBillInfoList != null)
				{
					for(int i=0;i<RESULTLIST.FrozenBillInfoList.Count;i++)
					{
						sbXml.Append(RESULTLIST.FrozenBillInfoList[i].ToString()+"\r\n");
					}
				}
				else 
				{
					sbXml.Append("RESULTLIST.FrozenBillInfoList为null");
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
