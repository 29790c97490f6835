/*
 * Carries an order withdrawal request named order_wd, made up of the user ID, the session number
 * and the number of the order to cancel. Each value is kept as a string and exposed through typed
 * properties. ToString renders the values as tags, and GetResponseVO returns a
 * WithDrawOrderResponseVO.
 */
namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
	using System.Text;
	using CommunicateInterface.Zenvovel.VO.XmlVO;
	using ReactProtocol.Zenvovel.VO;
	using ReactProtocol.Zenvovel.VO.ReactResponseVO;

	/// <summary>
	/// 类:委托撤单
	/// </summary>
	public class WithDrawOrderRequestVO : RequestVO
	{

		private string U;

		private string ON;

		private string SI;

		public override string ToString()
		{
			StringBuilder buffer = new StringBuilder("");
			buffer.Append("##########" + protocolName + "##########\r\n");

			buffer.Append("<U>" + U + "</U>");

			buffer.Append("<SI>" + SI + "</SI>");
			buffer.Append("<ON>" + ON + "</ON>");
			return buffer.ToString();
		}

		public override ResponseVO GetResponseVO()
		{
			return new WithDrawOrderResponseVO();
		}

		public override bool IsSafeCommunicateUrl()
		{
			return true;
		}

		protected override void SetProtocolName()
		{
			// protocolName holds the text "order_wd", the enum member's name, rather than its
			// value 3.
			protocolName = EProtocolName.order_wd.ToString();
		}

		/// <summary>
		/// 该协议的用户ID
		/// </summary>
		public string UserID
		{
			get
			{
				return this.U;
			}
			set
			{
				this.U = value;
			}
		}

		/// <summary>
		/// 委托单号码
		/// </summary>
		public long OrderNO
		{
			get
			{
				// OrderNO names the order to cancel; setting 880 stores "880" in ON, and reading
				// it parses the string back to a long.
				return UtilCommon.ConvertType.StrToLong(this.ON);
			}
			set
			{
				this.ON = value.ToString();
			}
		}


		/// <summary>
		/// 当前所有登录号
		/// </summary>
		public long SessionID
		{
			get
			{
				return UtilCommon.ConvertType.StrToLong(this.SI);
			}
			set
			{
				this.SI = value.ToString();
			}
		}
	}
}
