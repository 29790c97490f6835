/*
 * Holds the response to the outbill_query protocol as a result object and a list wrapper whose
 * entries sit in OutBillInfoVOInfoList. Both are read-only, and ToString dumps them as text with a
 * separate null check for each level.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultVO;
using BillProtocol.Zenvovel.VO.BillResultListVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
	/// <summary>
	/// <para xml:lang="zh">出库仓单查询协议响应VO</para>
	/// </summary>
	public class OutBillQueryResponseVO : ResponseVO
	{
		/// <summary>
		/// <para xml:lang="zh">得到协议名</para>
		/// </summary>
		protected override void SetProtocolName()
		{
			// protocolName becomes the enum member's name, outbill_query, which is printed in the
			// ToString header.
			protocolName = EProtocolName.outbill_query.ToString();
		}

		private OutBillQueryResultVO RESULT;

		private OutBillQueryResultListVO RESULTLIST;

		/// <summary>
		/// <para xml:lang="zh">结果</para>
		/// </summary>
		public OutBillQueryResultVO Result
		{
			get { return RESULT; }
		}

		/// <summary>
		/// <para xml:lang="zh">出库仓单列表</para>
		/// </summary>
		public OutBillQueryResultListVO ResultList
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
			// This CRLF always separates the result section from the list section.
			sbXml.Append("\r\n");
			// A null wrapper writes "RESULTLIST为null", and a null inner list writes its own
			// marker. An empty list writes nothing, and two entries give two lines, each item's
			// ToString plus CRLF.
			if (RESULTLIST != null)
			{
				if (RESULTLIST.OutBillInfoVOInfoList != null)
				{
					for(int i=0;i<RESULTLIST.OutBillInfoVOInfoList.Count;i++)
					{
						sbXml.Append(RESULTLIST.OutBillInfoVOInfoList[i].ToString()+"\r\n");
					}
				}
				else 
				{
					sbXml.Append("RESULTLIST.OutBillInfoVOInfoList为null");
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
