/*
 * Builds an orderx request: a buy or sell order for a commodity with price, quantity, stop-loss
 * and stop-profit prices, a validity type, an optional counterparty, a per-order identifier and a
 * partial-fill flag, all tied to a user session. Each value lives in a string field. The typed
 * properties convert with ToString on the way in and with StrToShort, StrToLong or StrToDouble on
 * the way out. ToString renders the tags in an order that differs from the field order, and
 * GetResponseVO pairs the request with a new OrderXResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class OrderXRequestVO : RequestVO
    {
        /// <summary>
        /// All twelve tag values are strings and start as null, so any value that is not set
        /// renders as an empty element.
        /// </summary>
        private string U;
        private string BS;
        private string COI;
        private string OP;
        private string OQ;
        private string SL;
        private string SP;
        private string ED;
        private string OI;
        private string SI;
        private string TI;
        private string PT;

        public override string  ToString()
        {
            System.Text.StringBuilder sb_Values = new System.Text.StringBuilder();
            sb_Values.Append("##########" + protocolName + "##########\r\n");
            sb_Values.Append("<U>" + U + "</U>");
            // The output order is U, SI, BS, COI, OP, OQ, OI, TI, SL, SP, ED, PT. OI and TI come
            // before the stop prices, even though they are declared after them.
            sb_Values.Append("<SI>" + SI + "</SI>");
            sb_Values.Append("<BS>" + BS + "</BS>");
            sb_Values.Append("<COI>" + COI + "</COI>");
            sb_Values.Append("<OP>" + OP + "</OP>");
            sb_Values.Append("<OQ>" + OQ + "</OQ>");
            sb_Values.Append("<OI>" + OI + "</OI>");
            sb_Values.Append("<TI>" + TI + "</TI>");
            sb_Values.Append("<SL>" + SL + "</SL>");
            sb_Values.Append("<SP>" + SP + "</SP>");
            sb_Values.Append("<ED>" + ED + "</ED>");
            // The class writes no default for PT. If IsPartTrade was never set, the output is
            // <PT></PT> rather than <PT>0</PT>.
            sb_Values.Append("<PT>" + PT + "</PT>");
            return sb_Values.ToString();
        }

        override public ResponseVO GetResponseVO()
        {
            return new ReactProtocol.Zenvovel.VO.ReactResponseVO.OrderXResponseVO();
        }

        override public bool IsSafeCommunicateUrl()
        {
            return true;
        }

        override protected void SetProtocolName()
        {
            protocolName = EProtocolName.orderx.ToString();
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
        /// 【BS】买卖方向，1字节整数 M A R 1 枚举：
        /// “0”--买;“1”--卖。
        /// </summary>
        public short BuySell
        {
            // The summary defines 0 as buy and 1 as sell, but the setter stores any short as text
            // without checking it.
            set { BS = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToShort(BS); }
        }
        /// <summary>
        /// 【COI】交易商品代码，字符串 M A R 32 
        /// 指在交易商品管理中设置的交易商品代码。
        /// </summary>
        public string CommodityID
        {
            set { COI = value; }
            get { return COI; }
        }
        /// <summary>
        /// 【OP】委托价格，浮点数 M A R 8 报盘价格
        /// </summary>
        public double OrderPrice
        {
            // double.ToString uses the current culture, so 12.5 becomes "12.5" under a
            // period-decimal culture and "12,5" where the comma is the decimal separator.
            set { OP = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToDouble(OP); }
        }
        /// <summary>
        /// 【OQ】委托数量，整数 M A R 4 委托数量，下单交易的委托数量, 1≤ OQ ≤99998 
        /// </summary>
        public long OrderQuantity
        {
            // The summary states a range of 1 to 99998, but nothing here checks it, so any long is
            // stored as its decimal text.
            set { OQ = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToLong(OQ); }
        }
        /// <summary>
        /// 【SL】止损价格
        /// </summary>
        public double StopLossPrice
        {
            // Formatted the same way as OrderPrice. An unset stop-loss leaves SL null and renders
            // as <SL></SL>.
            set { SL = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToDouble(SL); }
        }
        /// <summary>
        /// 【SP】止盈价格
        /// </summary>
        public double StopProfitPrice
        {
            // Same conversion as StopLossPrice, for example 20.75 becomes "20.75" under a
            // period-decimal culture.
            set { SP = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToDouble(SP); }
        }
        /// <summary>
        /// 【ED】有效期类型
        /// </summary>
        public string ValidityType
        {
            // The validity type is passed through as a raw string with no conversion.
            set { ED = value; }
            get { return ED; }
        }
        /// <summary>
        /// 【OI】对方id，字符串 O 32 有承兑的商品下有效。
        /// </summary>
        public string TradeTargerID
        {
            // The summary marks this optional. When it is left unset, ToString still writes an
            // empty <OI></OI> element.
            set { OI = value; }
            get { return OI; }
        }
        /// <summary>
        /// 【SI】会话编号，64位整数 M A R 22 登录成功后获 得的SessionId。
        /// </summary>
        public long SessionID
        {
            set { SI = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToLong(SI); }
        }
        /// <summary>
        /// 【TI】交易订单标识，64位长整数 M A R 22 每个交易委托请求的唯一标识，用于防止重复进行交易。
        /// </summary>
        public string RandomKey
        {
            // The summary calls this a 64-bit integer, but it is typed and stored as a string, so
            // any text given is sent as is.
            set { TI = value; }
            get { return TI; }
        }
        /// <summary>
        /// 【PT】是否允许部分成交，1字节整数 O A R 1 0-不允许; 1-允许。默认 0。
        /// </summary>
        public short IsPartTrade
        {
            // The summary gives meaning only to 0 and 1, but any short is accepted.
            set { PT = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToShort(PT); }
        }
    }
}
