using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
	/// <summary>
	/// 分仓单查询协议请求VO
	/// </summary>
	public class SpearateBillQueryRequestVO : RequestVO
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
			protocolName = EProtocolName.separate_bill_query.ToString();
		}

		/// <summary>
		/// <para xml:lang="zh">得到对应的响应VO</para>
		/// </summary>
		/// <returns>
		/// <para xml:lang="zh">对应的响应VO</para>
		/// </returns>
		public override ResponseVO GetResponseVO()
		{
			return new SpearateBillQueryResponseVO();
		}
		/// <summary>
		/// Each field holds the wire text for one tag of the same name, so a value assigned through
		/// a numeric property is stored already formatted.
		/// </summary>
		private string U;
		private string PN;
		private string PS;
		private string SF;
		private string ISD;
		private string BS;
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
			// Reads back through ConvertType.StrToLong, so a page number that was never set gives
			// whatever that helper returns for null.
			get { return ConvertType.StrToLong(PN); }
			// Stored as the decimal text of the long, e.g. setting 3 leaves PN as "3" and renders
			// <PN>3</PN>.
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
			// Per the documentation above, 0 means ascending and 1 descending; other shorts are
			// stored and sent as given.
			get { return ConvertType.StrToShort(ISD); }
			set { ISD = value.ToString(); }
		}
		/// <summary>
		/// <para xml:lang="zh">仓单状态(1 注册 2 转让 3 退还 4 销回 5 位置锁定)</para>
		/// </summary>
		public short BillState
		{
			get { return ConvertType.StrToShort(BS); }
			// The state codes listed above (1 to 5) are not checked here; any short becomes the BS
			// text.
			set { BS = value.ToString(); }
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
			// The banner line is followed by CRLF and the tags come after it with no separators
			// between them.
			sbXml.Append("##########" + protocolName + "##########\r\n");
			// Fields are concatenated raw with no escaping, so a value containing '<' or '&' lands
			// in the tag text unchanged; an unset field renders as an empty tag.
			sbXml.Append("<U>" + U + "</U>");
			sbXml.Append("<SI>" + SI + "</SI>");
			sbXml.Append("<PN>" + PN + "</PN>");
			sbXml.Append("<PS>" + PS + "</PS>");
			sbXml.Append("<SF>" + SF + "</SF>");
			sbXml.Append("<ISD>" + ISD + "</ISD>");
			sbXml.Append("<BS>" + BS + "</BS>");
			return sbXml.ToString();
		}
	}
}
