using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
	/// <summary>
	/// 生成未注册仓单查询协议请求VO
	/// </summary>
	public class UnRegisterBillQueryRequestVO : RequestVO
	{
		/// <summary>
		/// <para xml:lang="zh">是否安全通讯地址</para>
		/// </summary>
		/// <returns>
		/// <para xml:lang="zh">是否安全通讯地址</para>
		/// </returns>
		public override bool IsSafeCommunicateUrl()
		{
			return true;
		}

		/// <summary>
		/// <para xml:lang="zh">协议名称</para>
		/// </summary>
		protected override void SetProtocolName()
		{
			protocolName = EProtocolName.unregister_bill_query.ToString();
		}

		/// <summary>
		/// <para xml:lang="zh">得到对应的响应VO</para>
		/// </summary>
		/// <returns>
		/// <para xml:lang="zh">对应的响应VO</para>
		/// </returns>
		public override ResponseVO GetResponseVO()
		{
			return new UnRegisterBillQueryResponseVO();
		}
		/// <summary>
		/// Backing strings for the tags of the same name; numeric setters store decimal text.
		/// </summary>
		private string U;
		private string PN;
		private string PS;
		private string SF;
		private string ISD;
		private string SI;
		/// <summary>
		/// <para xml:lang="zh">用户名</para>
		/// </summary>
		public string UserID
		{
			set { U = value; }
			get { return U; }
		}
		/// <summary>
		/// <para xml:lang="zh">当前页号</para>
		/// </summary>
		public long CurrentPag
		{
			// Reads back via ConvertType.StrToLong, so an unset page number gives that helper's
			// result for null.
			get { return ConvertType.StrToLong(PN); }
			set { PN = value.ToString(); }
		}
		/// <summary>
		/// <para xml:lang="zh">每页数量</para>
		/// </summary>
		public long PagNum
		{
			get { return ConvertType.StrToLong(PS); }
			set { PS = value.ToString(); }
		}
		/// <summary>
		/// <para xml:lang="zh">排序字段</para>
		/// </summary>
		public string SortFiled
		{
			set { SF = value; }
			get { return SF; }
		}
		/// <summary>
		/// <para xml:lang="zh">升降序标记</para>
		/// <para xml:lang="en">0:升序 1:降序</para>
		/// </summary>
		public short IsAscDesc
		{
			// Per the documentation, 0 means ascending and 1 descending; the value is not
			// range-checked.
			get { return ConvertType.StrToShort(ISD); }
			set { ISD = value.ToString(); }
		}

		/// <summary>
		/// <para xml:lang="zh">Session序列号</para>
		/// </summary>
		public long SessionID
		{
			get { return ConvertType.StrToLong(SI); }
			set { SI = value.ToString(); }
		}

		/// <summary>
		/// <para xml:lang="zh">请求报文中body段的XML格式字符串</para>
		/// </summary>
		/// <returns>
		/// <para xml:lang="zh">请求报文中body段的XML格式字符串</para>
		/// </returns>
		public override String ToString()
		{
			StringBuilder sbXml = new StringBuilder();
			// The banner line is followed by CRLF, then the tags U, SI, PN, PS, SF, ISD,
			// unseparated.
			sbXml.Append("##########" + protocolName + "##########\r\n");
			// Values are concatenated unescaped; a null field renders as an empty tag.
			sbXml.Append("<U>" + U + "</U>");
			sbXml.Append("<SI>" + SI + "</SI>");
			sbXml.Append("<PN>" + PN + "</PN>");
			sbXml.Append("<PS>" + PS + "</PS>");
			sbXml.Append("<SF>" + SF + "</SF>");
			sbXml.Append("<ISD>" + ISD + "</ISD>");
			return sbXml.ToString();
		}
	}
}
