using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
	/// <summary>
	/// 系统时间查询协议请求VO
	/// </summary>
	public class SysTimeQueryRequestVO : RequestVO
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
			protocolName = EProtocolName.systime_query.ToString();
		}

		/// <summary>
		/// <para xml:lang="zh">得到对应的响应VO</para>
		/// </summary>
		/// <returns>
		/// <para xml:lang="zh">对应的响应VO</para>
		/// </returns>
		public override ResponseVO GetResponseVO()
		{
			return new SysTimeQueryResponseVO();
		}
		/// <summary>
		/// The only state this request carries is the user and the session; both are sent as text
		/// tags.
		/// </summary>
		private string U;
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
		/// <para xml:lang="zh">Session序列号</para>
		/// </summary>
		public long SessionID
		{
			get { return ConvertType.StrToLong(SI); }
			// SessionID 42 is stored as "42" and rendered as <SI>42</SI>.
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
			// The banner line ends with CRLF, followed by <U> and <SI> only.
			sbXml.Append("##########" + protocolName + "##########\r\n");
			sbXml.Append("<U>" + U + "</U>");
			sbXml.Append("<SI>" + SI + "</SI>");
			return sbXml.ToString();
		}
	}
}
