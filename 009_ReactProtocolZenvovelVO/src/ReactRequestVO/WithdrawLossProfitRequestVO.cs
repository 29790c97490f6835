/*
 * Describes a request, named withdraw_loss_profit, to withdraw the stop-profit and stop-loss
 * settings on a holding. It carries the user ID, session number, hold number, withdraw type and
 * commodity ID as strings, with typed properties over them. ToString renders the values as tags,
 * and GetResponseVO pairs the request with a WithdrawLossProfitResponseVO.
 */
namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
	using System;
	using System.Text;
	using CommunicateInterface.Zenvovel.VO.XmlVO;
	using ReactProtocol.Zenvovel.VO;
	using ReactProtocol.Zenvovel.VO.ReactResponseVO;

	/// <summary>
	/// 类:撤销止盈止损
	/// </summary>
	public class WithdrawLossProfitRequestVO : RequestVO
	{

		private string U;

        private string HN;

        private string WT;

		private string SI;

		private string COI;

		public override string ToString()
		{
			StringBuilder buffer = new StringBuilder("");
			buffer.Append("##########" + protocolName + "##########\r\n");

			// Fields left unset print as empty tags, such as <COI></COI>, because concatenating a
			// null string adds nothing.
			buffer.Append("<U>" + U + "</U>");
			buffer.Append("<SI>" + SI + "</SI>");
			buffer.Append("<HN>" + HN + "</HN>");

			buffer.Append("<WT>" + WT + "</WT>");

			buffer.Append("<COI>" + COI + "</COI>");

			return buffer.ToString();
		}

		public override ResponseVO GetResponseVO()
		{
			return new WithdrawLossProfitResponseVO();
		}

		public override bool IsSafeCommunicateUrl()
		{
			return true;
		}

		protected override void SetProtocolName()
		{
			protocolName = EProtocolName.withdraw_loss_profit.ToString();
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
        /// 持仓单号
        /// </summary>
        public long HoldID
		{
			get
			{
                return UtilCommon.ConvertType.StrToLong(this.HN);
			}
			set
			{
                this.HN = value.ToString();
			}
		}

		/// <summary>
		/// 请求撤销的类型
		/// </summary>
		public Int16 WithdrawType
		{
			get
			{
				// WithdrawType is an Int16 stored as text in WT; setting 1 stores "1", and the
				// getter reads it back with StrToShort.
				return UtilCommon.ConvertType.StrToShort(this.WT);
			}
			set
			{
				this.WT = value.ToString();
			}
		}

		/// <summary>
		/// 当前所有回话的登录号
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
		/// 商品代码
		/// </summary>
		public string CommodityID
		{
			get
			{
				// CommodityID passes through unchanged, unlike the numeric fields that go through
				// string conversion.
				return this.COI;
			}
			set
			{
				this.COI = value;
			}
		}
	}
}
