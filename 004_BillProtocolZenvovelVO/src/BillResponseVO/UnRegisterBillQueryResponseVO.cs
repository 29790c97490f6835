/*
 * Reply to unregister_bill_query. SetProtocolName fixes protocolName, and the result and the list
 * of records are private fields with no setters here, behind read-only properties. ToString joins
 * the header, the result and each record into one text.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResultVO;
using BillProtocol.Zenvovel.VO.BillResultListVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
	/// <summary>
	/// <para xml:lang="zh">未注册仓单查询协议响应VO</para>
	/// </summary>
	public class UnRegisterBillQueryResponseVO : ResponseVO
	{
		/// <summary>
		/// <para xml:lang="zh">得到协议名</para>
		/// </summary>
		protected override void SetProtocolName()
		{
			protocolName = EProtocolName.unregister_bill_query.ToString();
		}

		private UnRegisterBillQueryResultVO RESULT;

		private UnRegisterBillQueryResultListVO RESULTLIST;

		/// <summary>
		/// <para xml:lang="zh">结果VO</para>
		/// </summary>
		public UnRegisterBillQueryResultVO Result
		{
			get { return RESULT; }
		}

		/// <summary>
		/// <para xml:lang="zh">未注册仓单列表</para>
		/// </summary>
		public UnRegisterBillQueryResultListVO ResultList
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
			sbXml.Append("\r\n");
			if (RESULTLIST != null)
			{
				if (RESULTLIST.UnRegisterBillInfoList != null)
				{
					// Count is read on each pass and records are written in index order. Two
					// records add two lines, each ending in \r\n; an empty list adds nothing after
					// the line break that follows the result.
					for(int i=0;i<RESULTLIST.UnRegisterBillInfoList.Count;i++)
					{
						sbXml.Append(RESULTLIST.UnRegisterBillInfoList[i].ToString()+"\r\n");
					}
				}
				else 
				{
					sbXml.Append("RESULTLIST.UnRegisterBillInfoList为null");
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
