/*
 * Holds the response to the applyout_bill_query protocol as one result object plus a list wrapper
 * whose ApplyOutBillInfoList carries the returned entries. Both are exposed read-only, and
 * ToString turns them into text, checking each level for null before using it.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultVO;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using BillProtocol.Zenvovel.VO.BillResultListVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
	/// <summary>
	/// <para xml:lang="zh">出库申请查询协议响应VO</para>
	/// </summary>
	public class ApplyOutBillQueryResponseVO : ResponseVO
	{
		/// <summary>
		/// <para xml:lang="zh">得到协议名</para>
		/// </summary>
		protected override void SetProtocolName()
		{
			// The enum member's name, applyout_bill_query, becomes protocolName, which ToString
			// prints in its header.
			protocolName = EProtocolName.applyout_bill_query.ToString();
		}

		private ApplyOutBillQueryResultVO RESULT;

		private ApplyOutBillQueryResultListVO RESULTLIST;

		/// <summary>
		/// <para xml:lang="zh">结果VO</para>
		/// </summary>
		public ApplyOutBillQueryResultVO Result
		{
			get { return RESULT; }
		}

		/// <summary>
		/// <para xml:lang="zh">出库申请列表</para>
		/// </summary>
		public ApplyOutBillQueryResultListVO ResultList
		{
			get { return RESULTLIST; }
		}

		/// <summary>
		/// <para xml:lang="zh">报文中body段的XML格式字符串</para>
		/// </summary>
		public override String ToString()
		{
			StringBuilder sbXml = new StringBuilder();
			// The header is the protocol name between two runs of ten '#' characters, ending in
			// CRLF.
			sbXml.Append("##########" + protocolName + "##########\r\n");
			if (RESULT != null)
			{
				sbXml.Append(RESULT.ToString());
			}
			else 
			{
				sbXml.Append("RESULT为null");
			}
			sbXml.Append("\r\n");
			// A null wrapper and a null inner list each print their own marker. An empty list
			// prints nothing after the separator, so all three cases can be told apart. A list of
			// two entries adds two CRLF-terminated lines.
			if (RESULTLIST != null)
			{
				if (RESULTLIST.ApplyOutBillInfoList != null)
				{
					for(int i=0;i<RESULTLIST.ApplyOutBillInfoList.Count;i++)
					{
						sbXml.Append(RESULTLIST.ApplyOutBillInfoList[i].ToString()+"\r\n");
					}
				}
				else 
				{
					sbXml.Append("RESULTLIST.ApplyOutBillInfoList为null");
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
