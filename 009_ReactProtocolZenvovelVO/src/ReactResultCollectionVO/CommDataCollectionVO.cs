/*
 * Holds one quote row per commodity as raw text. Every value sits in a private string field, and
 * the public properties convert it on each access: ConvertType parses it on read, and ToString
 * formats numbers back into text on write. CommDataCollectionVO carries the shared quote fields.
 * CommDataMemberCollectionVO repeats those fields and adds a trader's base price, two pairs of
 * spread values and a customer buy and sell price. Each class's ToString writes the raw strings
 * between literal tags that spell out each field's name. Nothing is cached, so a numeric read
 * re-parses whatever text the last write stored.
 */
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    /// <summary>
    /// Quote row whose seventeen string fields map one-to-one onto the seventeen public properties
    /// below. String properties pass text through unchanged, while numeric ones are parsed or
    /// formatted on every access.
    /// </summary>
    public class CommDataCollectionVO
    {
        /// <summary>
        /// Raw text of each value. A field left unassigned stays null, which ToString renders as an
        /// empty tag pair such as &lt;C&gt;&lt;/C&gt;, because string concatenation treats null as
        /// empty.
        /// </summary>
        private string C;
        private string H;
        private string L;
        private string LT;
        private string T;
        private string S;
        private string B;
        private string BQ;
        private string SQ;
        private string MS;
        private string DP;
        private string SDP;
        private string LTT;
        private string MF;
        private string WH;
        private string BLQ;
        private string SLQ;

        /// <summary>
        /// Concatenates one tag pair per field into a single string with no separators and no
        /// enclosing element. Values are inserted verbatim, so text holding angle brackets appears
        /// as-is. With CommodityID set to "A1" and nothing else set, the output starts
        /// "&lt;C&gt;A1&lt;/C&gt;&lt;H&gt;&lt;/H&gt;&lt;L&gt;&lt;/L&gt;".
        /// </summary>
        public override string ToString()
        {
            StringBuilder obStr = new StringBuilder();
            obStr.Append("<C>" + C + "</C>");
            obStr.Append("<H>" + H + "</H>");
            obStr.Append("<L>" + L + "</L>");
            obStr.Append("<LT>" + LT + "</LT>");
            obStr.Append("<T>" + T + "</T>");
            obStr.Append("<S>" + S + "</S>");
            obStr.Append("<B>" + B + "</B>");
            obStr.Append("<BQ>" + BQ + "</BQ>");
            obStr.Append("<SQ>" + SQ + "</SQ>");
            obStr.Append("<MS>" + MS + "</MS>");
            obStr.Append("<DP>" + DP + "</DP>");
            obStr.Append("<SDP>" + SDP + "</SDP>");
            obStr.Append("<MF>" + MF + "</MF>");
            obStr.Append("<WH>" + WH + "</WH>");
            // LTT is written after MF and WH here, which differs from the declaration order.
            // Anything reading this text by position must follow the order of these Append calls.
            obStr.Append("<LTT>" + LTT + "</LTT>");   
            obStr.Append("<BLQ>" + BLQ + "</BLQ>");
            obStr.Append("<SLQ>" + SLQ + "</SLQ>");
            return obStr.ToString();
        }

        /// <summary>品种编号</summary>
        public string CommodityID
        {
            // String properties hand the stored text straight back, so null or empty input reaches
            // the caller unchanged.
            get { return C; }
            set { C = value; }
        }
        /// <summary>最高价</summary>
        public double HighPrice
        {
            // Parses the stored text on every read through ConvertType.StrToDouble. What comes
            // back for null or non-numeric text is decided by that helper, not here.
            get { return ConvertType.StrToDouble(H); }
            // Stores the double's default ToString output, which follows the current culture. For
            // example, 12.5 becomes "12.5" under a culture using a point but "12,5" where the
            // decimal separator is a comma, and the getter must then parse that same text.
            set { H = value.ToString(); }
        }
        /// <summary>最低价</summary>
        public double LowPrice
        {
            get { return ConvertType.StrToDouble(L); }
            set { L = value.ToString(); }
        }
        /// <summary>最新价</summary>
        public double CurPrice
        {
            get { return ConvertType.StrToDouble(LT); }
            set { LT = value.ToString(); }
        }
        /// <summary>买价</summary>
        public double BuyPrice
        {
            get { return ConvertType.StrToDouble(B); }
            set { B = value.ToString(); }
        }
        /// <summary>卖价</summary>
        public double SellPrice
        {
            get { return ConvertType.StrToDouble(S); }
            set { S = value.ToString(); }
        }
        /// <summary>系统日期时间</summary>
        public string Time
        {
            get { return T; }
            set { T = value; }
        }
        /// <summary>买挂牌量</summary>
        public long BuyGuaPaiQty
        {
            // Quantities use the same round trip with long: setting 300 stores "300", and the
            // getter parses it back through ConvertType.StrToLong.
            get { return ConvertType.StrToLong(BQ); }
            set { BQ = value.ToString(); }
        }
        /// <summary>卖挂牌量</summary>
        public long SellGuaPaiQty
        {
            get { return ConvertType.StrToLong(SQ); }
            set { SQ = value.ToString(); }
        }
        /// <summary>商标</summary>
        public string BrandName
        {
            get { return MS; }
            set { MS = value; }
        }
        /// <summary>升贴水</summary>
        public double Dayshengtieshui
        {
            // The property name is kept as given. It reads the DP text, which is separate from the
            // SDP text read by SellDPremium below.
            get { return ConvertType.StrToDouble(DP); }
            set { DP = value.ToString(); }
        }
        /// <summary>卖升贴水</summary>
        public double SellDPremium
        {
            get { return ConvertType.StrToDouble(SDP); }
            set { SDP = value.ToString(); }
        }
        /// <summary>上次交易时间</summary>
        public string LastTime
        {
            get { return LTT; }
            set { LTT = value; }
        }
        /// <summary>生产厂</summary>
        public string Manufacturer
        {
            get { return MF; }
            set { MF = value; }
        }
        /// <summary>库房</summary>
        public string Warehouse
        {
            get { return WH; }
            set { WH = value; }
        }
        ///<summary>买单剩余挂牌量</summary>
        public long ListingBNum
        {
            // ListingBNum and ListingSNum keep remaining quantities as BLQ and SLQ text. For
            // example, a long such as 1500 is stored as "1500".
            get { return ConvertType.StrToLong(BLQ); }
            set { BLQ = value.ToString(); }
        }
        ///<summary>卖单剩余挂牌量</summary>
        public long ListingSNum
        {
            get { return ConvertType.StrToLong(SLQ); }
            set { SLQ = value.ToString(); }
        }
    }

    /// <summary>
    /// Member-level quote row: the same quote fields as CommDataCollectionVO plus seven pricing
    /// fields, stored and converted the same way. The two classes share no base type, so a change
    /// made to one does not reach the other.
    /// </summary>
    public class CommDataMemberCollectionVO
    {
        private string C;
        private string H;
        private string L;
        private string LT;
        private string T;
        private string S;
        private string B;
        /// <summary>
        /// The seven fields from basePrice to customerSellPrice hold trader-specific pricing text
        /// and back the properties BasePrice through CustomerSellPrice.
        /// </summary>
        private string basePrice;
        private string memberBuyDianCha;
        private string memberSellDianCha;
        private string sMemberBuyDianCha;
        private string sMemberSellDianCha;
        private string customerBuyPrice;
        private string customerSellPrice;
        private string BQ;
        private string SQ;
        private string MS;
        private string DP;
        private string SDP;
        private string LTT;
        private string MF;
        private string WH;
        private string BLQ;
        private string SLQ;



        /// <summary>
        /// Writes the shared quote tags first and the seven pricing tags last, each tag named
        /// exactly as its field.
        /// </summary>
        public override string ToString()
        {
            StringBuilder obStr = new StringBuilder();
            obStr.Append("<C>" + C + "</C>");
            obStr.Append("<H>" + H + "</H>");
            obStr.Append("<L>" + L + "</L>");
            obStr.Append("<LT>" + LT + "</LT>");
            obStr.Append("<T>" + T + "</T>");
            obStr.Append("<S>" + S + "</S>");
            obStr.Append("<B>" + B + "</B>");
            obStr.Append("<BQ>" + BQ + "</BQ>");
            obStr.Append("<SQ>" + SQ + "</SQ>");
            obStr.Append("<MS>" + MS + "</MS>");
            obStr.Append("<DP>" + DP + "</DP>");
            obStr.Append("<MF>" + MF + "</MF>");
            obStr.Append("<WH>" + WH + "</WH>");
            obStr.Append("<LTT>" + LTT + "</LTT>");
            obStr.Append("<BLQ>" + BLQ + "</BLQ>");
            obStr.Append("<SLQ>" + SLQ + "</SLQ>");
            // The pricing tags use the camel-case field names as tag text, unlike the short
            // upper-case tags written above.
            obStr.Append("<basePrice>" + basePrice + "</basePrice>");
            obStr.Append("<memberBuyDianCha>" + memberBuyDianCha + "</memberBuyDianCha>");
            obStr.Append("<memberSellDianCha>" + memberSellDianCha + "</memberSellDianCha>");
            obStr.Append("<sMemberBuyDianCha>" + sMemberBuyDianCha + "</sMemberBuyDianCha>");
            obStr.Append("<sMemberSellDianCha>" + sMemberSellDianCha + "</sMemberSellDianCha>");
            obStr.Append("<customerBuyPrice>" + customerBuyPrice + "</customerBuyPrice>");
            obStr.Append("<customerSellPrice>" + customerSellPrice + "</customerSellPrice>");
            return obStr.ToString();
        }

        /// <summary>品种编号</summary>
        public string CommodityID
        {
            get { return C; }
            set { C = value; }
        }
        /// <summary>最高价</summary>
        public double HighPrice
        {
            get { return ConvertType.StrToDouble(H); }
            set { H = value.ToString(); }
        }
        /// <summary>最低价</summary>
        public double LowPrice
        {
            get { return ConvertType.StrToDouble(L); }
            set { L = value.ToString(); }
        }
        /// <summary>最新价</summary>
        public double CurPrice
        {
            get { return ConvertType.StrToDouble(LT); }
            set { LT = value.ToString(); }
        }
        /// <summary>买价</summary>
        public double BuyPrice
        {
            get { return ConvertType.StrToDouble(B); }
            set { B = value.ToString(); }
        }
        /// <summary>卖价</summary>
        public double SellPrice
        {
            get { return ConvertType.StrToDouble(S); }
            set { S = value.ToString(); }
        }
        /// <summary>系统日期时间</summary>
        public string Time
        {
            get { return T; }
            set { T = value; }
        }
        /// <summary>交易商的基准价</summary>
        public double BasePrice
        {
            // Like the other numeric properties, each read re-parses the stored text, so repeated
            // reads in a loop parse repeatedly.
            get { return ConvertType.StrToDouble(basePrice); }
            set { basePrice = value.ToString(); }
        }
        /// <summary>交易商该品种权限下的买价点差</summary>
        public double MemberBuyPriceDotDiff
        {
            // Member spreads and specified-member-group spreads are separate pairs: the
            // memberBuyDianCha and memberSellDianCha pair here, and the sMember pair below.
            // Setting one pair leaves the other untouched.
            get { return ConvertType.StrToDouble(memberBuyDianCha); }
            set { memberBuyDianCha = value.ToString(); }
        }
        /// <summary>交易商该品种权限下的卖价点差</summary>
        public double MemberSellPriceDotDiff
        {
            get { return ConvertType.StrToDouble(memberSellDianCha); }
            set { memberSellDianCha = value.ToString(); }
        }
        /// <summary>交易商的指定会员组针对该品种的买价点差</summary>
        public double SMemberBuyPriceDotDiff
        {
            get { return ConvertType.StrToDouble(sMemberBuyDianCha); }
            set { sMemberBuyDianCha = value.ToString(); }
        }
        /// <summary>交易商的指定会员组针对该品种的卖价点差</summary>
        public double SMemberSellPriceDotDiff
        {
            get { return ConvertType.StrToDouble(sMemberSellDianCha); }
            set { sMemberSellDianCha = value.ToString(); }
        }
        /// <summary>交易商的客户价格买价</summary>
        public double CustomerBuyPrice
        {
            // Customer prices are stored independently of BuyPrice and SellPrice. Nothing in this
            // class derives them from those prices or from the base price and spreads.
            get { return ConvertType.StrToDouble(customerBuyPrice); }
            set { customerBuyPrice = value.ToString(); }
        }
        /// <summary>交易商的客户价格卖价</summary>
        public double CustomerSellPrice
        {
            get { return ConvertType.StrToDouble(customerSellPrice); }
            set { customerSellPrice = value.ToString(); }
        }
        /// <summary>买挂牌量</summary>
        public long BuyGuaPaiQty
        {
            get { return ConvertType.StrToLong(BQ); }
            set { BQ = value.ToString(); }
        }
        /// <summary>卖挂牌量</summary>
        public long SellGuaPaiQty
        {
            get { return ConvertType.StrToLong(SQ); }
            set { SQ = value.ToString(); }
        }
        /// <summary>商标</summary>
        public string BrandName
        {
            get { return MS; }
            set { MS = value; }
        }
        /// <summary>升贴水</summary>
        public double Dayshengtieshui
        {
            get { return ConvertType.StrToDouble(DP); }
            set { DP = value.ToString(); }
        }
        /// <summary>卖升贴水</summary>
        public double SellDPremium
        {
            get { return ConvertType.StrToDouble(SDP); }
            set { SDP = value.ToString(); }
        }
        /// <summary>上次交易时间</summary>
        public string LastTime
        {
            get { return LTT; }
            set { LTT = value; }
        }
        /// <summary>生产厂</summary>
        public string Manufacturer
        {
            get { return MF; }
            set { MF = value; }
        }
        /// <summary>库房</summary>
        public string Warehouse
        {
            get { return WH; }
            set { WH = value; }
        }
        ///<summary>买单剩余挂牌量</summary>
        public long ListingBNum
        {
            get { return ConvertType.StrToLong(BLQ); }
            // Setting ListingBNum writes only BLQ, while BuyGuaPaiQty reads BQ, so the two
            // quantities never change together.
            set { BLQ = value.ToString(); }
        }
        ///<summary>卖单剩余挂牌量</summary>
        public long ListingSNum
        {
            get { return ConvertType.StrToLong(SLQ); }
            set { SLQ = value.ToString(); }
        }
    }
}
