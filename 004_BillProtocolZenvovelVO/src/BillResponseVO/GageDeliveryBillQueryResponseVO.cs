/*
 * Holds the response to the gage_delivery_bill_query protocol as a result object and a list
 * wrapper whose GageDeliveryBillInfoList holds the returned entries. Both are exposed only through
 * getters, and ToString produces a text dump with null markers wherever a part is missing.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultVO;
using BillProtocol.Zenvovel.VO.BillResultListVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
	/// <summary>
	/// <para xml:lang="zh">质押仓单查询协议响应VO</para>
	/// </summary>
	public class GageDeliveryBillQueryResponseVO : ResponseVO
	{
		/// <summary>
		/// <para xml:lang="zh">得到协议名</para>
		/// </summary>
		protected override void SetProtocolName()
		{
			// The enum member's name, gage_delivery_bill_query, is kept as protocolName for the
			// ToString header.
			protocolName = EProtocolName.gage_delivery_bill_query.ToString();
		}

		private GageDeliveryBillQueryResultVO RESULT;

		private GageDeliveryBillQueryResultListVO RESULTLIST;

		/// <summary>
		/// <para xml:lang="zh">结果</para>
		/// </summary>
		public GageDeliveryBillQueryResultVO Result
		{
			get { return RESULT; }
		}

		/// <summary>
		/// <para xml:lang="zh">质押仓单列表</para>
		/// </summary>
		public GageDeliveryBillQueryResultListVO ResultList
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
			// The separator is always appended, so the list section starts on its own line.
			sbXml.Append("\r\n");
			// Null checks run outer to inner: the wrapper first, then GageDeliveryBillInfoList.
			// Each null prints its own marker. A zero-count list prints nothing, and each present
			// entry becomes one CRLF-terminated line.
			if (RESULTLIST != null)
			{
				if (RESULTLIST.GageDeliveryBillInfoList != null)
				{
					for(int i=0;i<RESULTLIST.GageDeliveryBillInfoList.Count;i++)
					{
						sbXml.Append(RESULTLIST.GageDeliveryBillInfoList[i].ToString()+"\r\n");
					}
				}
				else 
				{
					sbXml.Append("RESULTLIST.GageDeliveryBillInfoList为null");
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
