/*
 * Builds a set_loss_profit request that sets stop-loss and stop-profit prices on one holding,
 * identified by holding number, commodity and buy/sell side, within a user session. Every value is
 * held as a string. The numeric properties convert with ToString when set and with StrToShort,
 * StrToLong or StrToDouble when read. ToString writes U, SI, HN, SL, SP, COI and BS after the
 * protocol header, and GetResponseVO returns a new SetLossProfitResponseVO.
 */
namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class SetLossProfitRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO
    {
        private string U;
        private string HN;
        private string SL;
        private string SP;
        private string SI;
        /// <summary>
        /// COI and BS are declared last, and ToString also writes them after the price tags.
        /// </summary>
        private string COI;
        private string BS;

        public override string  ToString()
        {
            System.Text.StringBuilder sb_Values = new System.Text.StringBuilder();
            sb_Values.Append("##########" + protocolName + "##########\r\n");
            sb_Values.Append("<U>" + U + "</U>");
            sb_Values.Append("<SI>" + SI + "</SI>");
            // Tags follow the header in this fixed order. Any value never set appears as an empty
            // element, for example <COI></COI>.
            sb_Values.Append("<HN>" + HN + "</HN>");
            sb_Values.Append("<SL>" + SL + "</SL>");
            sb_Values.Append("<SP>" + SP + "</SP>");
            sb_Values.Append("<COI>" + COI + "</COI>");
            sb_Values.Append("<BS>" + BS + "</BS>");
            return sb_Values.ToString();
        }

        override public CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new ReactProtocol.Zenvovel.VO.ReactResponseVO.SetLossProfitResponseVO();
        }

        override public bool IsSafeCommunicateUrl()
        {
            return true;
        }

        override protected void SetProtocolName()
        {
            protocolName = EProtocolName.set_loss_profit.ToString();
        }
        /// <summary>
        /// 【U】 用户ID，字符串 M A R 32 用户在交易系统中的唯一标识，用户登录成功后会返回一个用户ID。
        /// </summary>
        public string UserID
        {
            set { U = value; }
            get { return U; }
        }

        /// <summary>
        /// Unlike the other properties, this one carries no summary. It stores the commodity code
        /// as given and sends it in the COI tag.
        /// </summary>
        public string CommodityID
        {
            set { COI = value; }
            get { return COI; }
        }
        /// <summary>
        /// 【BS】买卖方向，1字节整数 M A R 1 枚举：
        /// “0”--买;“1”--卖。
        /// </summary>
        public short BuySellType
        {
            // The short is written as text, so 1 (sell per the summary) becomes "1". Values
            // outside 0 and 1 are not rejected.
            set { BS = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToShort(BS); }
        }
        /// <summary>
        /// 【HN】持仓编号，64位整数 M A R 22 
        /// 进行平仓操作时用户指定平掉的持仓
        /// </summary>
        public long HoldingID
        {
            // HoldingID = 88 stores "88", which ToString emits as <HN>88</HN>.
            set { HN = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToLong(HN); }
        }
        /// <summary>
        /// 【SL】止损价格
        /// </summary>
        public double StopLossPrice
        {
            // double.ToString follows the current culture, so the decimal separator in SL depends
            // on the culture in which the setter runs.
            set { SL = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToDouble(SL); }
        }
        /// <summary>
        /// 【SP】止盈价格
        /// </summary>
        public double StopProfitPrice
        {
            // Converted in the same way as StopLossPrice. Reading it back parses the stored text
            // through StrToDouble.
            set { SP = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToDouble(SP); }
        }

        /// <summary>
        /// 【SI】会话编号，64位整数 M A R 22 登录成功后获 得的SessionId。
        /// </summary>
        public long SessionID
        {
            set { SI = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToLong(SI); }
        }
    }
}
