/*
 * Builds a spot_delivery_apply request describing a delisting: commodity, bill ID, side, quantity,
 * price, margin price and the delisting member, all within a user session. Each value is kept as a
 * string. The long, short, double and decimal properties convert to text when set and parse back
 * with the matching StrTo helper when read. ToString lists U, SI, COI, BS, BIS, DQ, DP, MP and BI
 * after the header, and GetResponseVO returns a new SpotDeliveryApplyResponseVO.
 */
namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class SpotDeliveryApplyRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO
    {
        /// <summary>
        /// The field order differs from the output order. For example, BIS is declared before BS
        /// but is written after it.
        /// </summary>
        private string U;
        private string COI;
        /// <summary>
        /// BIS and BI are separate tags: BIS holds the bill ID and BI holds the delisting member.
        /// </summary>
        private string BIS;
        private string BS;
        private string DQ;
        private string DP;
        private string MP;
        private string BI;
        private string SI;

        override public CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new ReactProtocol.Zenvovel.VO.ReactResponseVO.SpotDeliveryApplyResponseVO();
        }

        override public bool IsSafeCommunicateUrl()
        {
            return true;
        }

        override protected void SetProtocolName()
        {
            protocolName = EProtocolName.spot_delivery_apply.ToString();
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb_Values = new System.Text.StringBuilder();
            sb_Values.Append("##########" + protocolName + "##########\r\n");
            sb_Values.Append("<U>" + U + "</U>");
            sb_Values.Append("<SI>" + SI + "</SI>");
            sb_Values.Append("<COI>" + COI + "</COI>");
            // After COI the order is BS, then BIS, then DQ, DP, MP and BI. Unset fields render as
            // empty elements.
            sb_Values.Append("<BS>" + BS + "</BS>");
            sb_Values.Append("<BIS>" + BIS + "</BIS>");
            sb_Values.Append("<DQ>" + DQ + "</DQ>");
            sb_Values.Append("<DP>" + DP + "</DP>");
            sb_Values.Append("<MP>" + MP + "</MP>");
            sb_Values.Append("<BI>" + BI + "</BI>");
            return sb_Values.ToString();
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
        /// 【COI】交易商品代码，字符串 M A R 32 
        /// </summary>
        public string CommodityID
        {
            set { COI = value; }
            get { return COI; }
        }

        /// <summary>
        /// 【BIS】仓单编号，字符串 M A R 32 
        /// </summary>
        public string BillID
        {
            set { BIS = value; }
            get { return BIS; }
        }

        /// <summary>
        /// 【BS】买卖方向，1字节整数 M A R 1 枚举：
        /// “0”--买;“1”--卖。
        /// </summary>
        public short BuySell
        {
            set { BS = value.ToString(); }
            // The summary defines 0 as buy and 1 as sell. The getter parses the stored text with
            // StrToShort.
            get { return UtilCommon.ConvertType.StrToShort(BS); }
        }

        /// <summary>
        /// 【DQ】摘牌数量，64位长整数 M A R 22 
        /// </summary>
        public long DelistQty
        {
            // Although the tag is DQ as in the delivery requests, here the property is a delist
            // quantity. 5 is stored as "5".
            set { DQ = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToLong(DQ); }
        }
        
        /// <summary>
        /// 【DP】摘牌价格，浮点格式数 M A R
        /// </summary>
        public double DelistPrice
        {
            // double.ToString applies the current culture, so 3.5 may come out as "3.5" or "3,5".
            set { DP = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToDouble(DP); }
        }
        /// <summary>
        /// 【MP】保证金价格 M A R
        /// </summary>
        public decimal TraderDotff
        {
            // The decimal property is named TraderDotff while its summary describes a margin
            // price. decimal.ToString keeps trailing scale, so 2.50m is stored as "2.50".
            set { MP = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToDecimal(MP); }
        }
        /// <summary>
        /// 【BI】摘牌会员 M A R
        /// </summary>
        public string DelistMember
        {
            // The member identifier is stored unchanged and emitted in the BI tag.
            set { BI = value; }
            get { return BI; }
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
