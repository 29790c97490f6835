/*
 * Holds the response to the delivery_bill_query protocol: a result object and a list wrapper whose
 * DeliveryBillInfoList holds the returned entries. Both are read-only, and ToString renders them
 * as text with a null check at every level.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultVO;
using BillProtocol.Zenvovel.VO.BillResultListVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
	/// <summary>
	/// 提货仓单查询协议响应VO
	/// </summary>
	public class DeliveryBillQueryResponseVO : ResponseVO
	{
		/// <summary>
		/// <para xml:lang="zh">得到协议名</para>
		/// </summary>
		protected override void SetProtocolName()
		{
			// protocolName takes the enum member's name, delivery_bill_query, and appears in the
			// ToString header.
			protocolName = EProtocolName.delivery_bill_query.ToString();
		}

		private DeliveryBillQueryResultVO RESULT;

		private DeliveryBillQueryResultListVO RESULTLIST;

		/// <summary>
		/// <para xml:lang="zh">结果</para>
		/// </summary>
		public DeliveryBillQueryResultVO Result
		{
			get { return RESULT; }
		}

		/// <summary>
		/// <para xml:lang="zh">提货仓单列表</para>
		/// </summary>
		public DeliveryBillQueryResultListVO ResultList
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
			// The CRLF separator always follows the result part, whether that part is real text or
			// the null marker.
			sbXml.Append("\r\n");
			// If the wrapper is null, only "RESULTLIST为null" is written. If just the inner list is
			// null, its own marker is written. An empty list writes nothing, and three entries
			// give three CRLF-ended lines.
			if (RESULTLIST != null)
			{
				if (RESULTLIST.DeliveryBillInfoList != null)
				{
					for(int i=0;i<RESULTLIST.DeliveryBillInfoList.Count;i++)
					{
						sbXml.Append(RESULTLIST.DeliveryBillInfoList[i].ToString()+"\r\n");
					}
				}
				else 
				{
					sbXml.Append("RESULTLIST.DeliveryBillInfoList为null");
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
