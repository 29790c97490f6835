using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
	/// <summary>
	/// <para xml:lang="zh">分仓协议请求VO</para>
	/// </summary>
	public class SpearateBillRequestVO : RequestVO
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
			protocolName = EProtocolName.separate_bill.ToString();
		}

		/// <summary>
		/// <para xml:lang="zh">得到对应的响应VO</para>
		/// </summary>
		/// <returns>
		/// <para xml:lang="zh">对应的响应VO</para>
		/// </returns>
		public override ResponseVO GetResponseVO()
		{
			return new SpearateBillResponseVO();
		}
		/// <summary>
		/// Backing strings for the tags of the same name; numeric properties store the decimal text
		/// of their value.
		/// </summary>
		private string U;
		private string BII;
		private string SBQ;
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
		/// <para xml:lang="zh">仓单号</para>
		/// </summary>
		public long BilID
		{
			get { return ConvertType.StrToLong(BII); }
			// Setting BilID to 1024 stores "1024" in BII, which then renders as <BII>1024</BII>.
			set { BII = value.ToString(); }
		}
		/// <summary>
		/// <para xml:lang="zh">分仓数量</para>
		/// </summary>
		public string SplitBillQty
		{
			// The split quantity is kept as a string and sent exactly as the caller supplies it,
			// with no numeric conversion or range check.
			set { SBQ = value; }
			get { return SBQ; }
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
			// Header line with protocol name, then U, SI, BII, SBQ in that fixed order, unescaped
			// and unseparated.
			sbXml.Append("##########" + protocolName + "##########\r\n");
			sbXml.Append("<U>" + U + "</U>");
			sbXml.Append("<SI>" + SI + "</SI>");
			sbXml.Append("<BII>" + BII + "</BII>");
			sbXml.Append("<SBQ>" + SBQ + "</SBQ>");
			return sbXml.ToString();
		}
	}
}
