/*
 * Holds the parameters of a trade query request under the protocol name trade_query. Numeric
 * properties convert to and from the string fields that ToString writes as tags, and GetResponseVO
 * pairs the request with a TradeQueryResponseVO. LastTradeID and Record carry the last trade ID
 * already seen and the number of records requested.
 */
namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
	using System.Text;
	using CommunicateInterface.Zenvovel.VO.XmlVO;
	using ReactProtocol.Zenvovel.VO;
	using ReactProtocol.Zenvovel.VO.ReactResponseVO;

	/// <summary>
	/// 类:成交查询
	/// </summary>
	public class TradeQueryRequestVO : RequestVO
	{

		private string U;

		private string LTI;

		private string SI;


                /// <summary>
                /// 请求记录数
                /// </summary>
		private string RECCNT;

		public override string ToString()
		{
			StringBuilder buffer = new StringBuilder("");
			buffer.Append("##########" + protocolName + "##########\r\n");

			// Unset fields print as empty tags, such as <LTI></LTI>, because concatenating a null
			// string adds nothing.
			buffer.Append("<U>" + U + "</U>");
			buffer.Append("<SI>" + SI + "</SI>");
			buffer.Append("<LTI>" + LTI + "</LTI>");

			buffer.Append("<RECCNT>" + RECCNT + "</RECCNT>");
			return buffer.ToString();
		}

		public override ResponseVO GetResponseVO()
		{
			return new TradeQueryResponseVO();
		}

		public override bool IsSafeCommunicateUrl()
		{
			return true;
		}

		protected override void SetProtocolName()
		{
			// protocolName takes the enum member's name "trade_query", not its value 5.
			protocolName = EProtocolName.trade_query.ToString();
		}

		/// <summary>
		/// 用户ID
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
		/// 上次查询的TradeID
		/// </summary>
		public long LastTradeID
		{
			get
			{
				// Setting 1234 stores "1234" in LTI, and the getter parses it back with StrToLong.
				return UtilCommon.ConvertType.StrToLong(this.LTI);
			}
			set
			{
				this.LTI = value.ToString();
			}
		}


		/// <summary>
		/// 当前所有的登录号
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

		/// <summary>
		/// 请求记录数
		/// </summary>
		public long Record
		{
			get
			{
				// Record is held as text in RECCNT like the other numeric fields, so 20 becomes
				// "20".
				return UtilCommon.ConvertType.StrToLong(this.RECCNT);
			}
			set
			{
				this.RECCNT = value.ToString();
			}
		}
	}
}
