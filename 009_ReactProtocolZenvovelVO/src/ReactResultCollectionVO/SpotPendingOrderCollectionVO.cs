/*
 * Holds one spot listing or delisting record as raw strings. The record covers the side, delisting
 * and remaining quantities, listing price and quantity, delivery periods, times, lister, brand,
 * premium, maker and warehouse. Properties parse numbers on each read, and only the two
 * remaining-quantity properties also have setters, which write formatted text back. ToString
 * writes every field as a tag pair in a fixed order.
 */
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    public class SpotPendingOrderCollectionVO
    {
        private string COI; //品种编号
        private string BS;//买卖标志
        private string DQ;//摘牌数量
        private string RDQ;//当前剩余摘牌量
        private string LP;//挂牌价
        private string LQ;//挂牌量
        private string SG;//交收宽限期
        private string SP;//交收预备期
        /// <summary>
        /// MT and LTT carry HHmmssSSS time text; for example, "093015250" means 09:30:15.250.
        /// ModifyTime and LastTime return it unparsed.
        /// </summary>
        private string MT;//系统修改时间(HHmmssSSS)
        private string BI;//挂牌商ID
        private string MS;//商标
        private string DP;//生产商升贴水
        private string LTT;//上次交易时间(HHmmssSSS)
        private string MF;//生产商
        private string WH;//库房
        /// <summary>
        /// BLQ and SLQ back ListingBNum and ListingSNum, and they are the only fields any property
        /// writes.
        /// </summary>
        private string BLQ;
        private string SLQ;  

        /// <summary>
        /// The Append order puts MT before SG and SP, which differs from the declaration order.
        /// Each of the seventeen fields is written exactly once.
        /// </summary>
        public override string ToString()
        {
            StringBuilder obStr = new StringBuilder();
            obStr.Append("<COI>" + COI + "</COI>");
            obStr.Append("<BS>" + BS + "</BS>");
            obStr.Append("<DQ>" + DQ + "</DQ>");
            obStr.Append("<RDQ>" + RDQ + "</RDQ>");
            obStr.Append("<LP>" + LP + "</LP>");
            obStr.Append("<LQ>" + LQ + "</LQ>");
            obStr.Append("<MT>" + MT + "</MT>");
            obStr.Append("<SG>" + SG + "</SG>");
            obStr.Append("<SP>" + SP + "</SP>");
            obStr.Append("<BI>" + BI + "</BI>");
            obStr.Append("<MS>" + MS + "</MS>");
            obStr.Append("<DP>" + DP + "</DP>");
            obStr.Append("<MF>" + MF + "</MF>");
            obStr.Append("<WH>" + WH + "</WH>");
            obStr.Append("<LTT>" + LTT + "</LTT>");
            obStr.Append("<BLQ>" + BLQ + "</BLQ>");
            obStr.Append("<SLQ>" + SLQ + "</SLQ>");
            return obStr.ToString();
        }

        /// <summary>品种编号</summary>
        public string CommodityID
        {
            get { return COI; }
        }      
        /// <summary>买卖方向(1买 2卖)</summary>
        public short BuySell
        {
            // The side code is parsed as short: per the summary, 1 is buy and 2 is sell, and no
            // other value is rejected here.
            get { return ConvertType.StrToShort(BS); }
        }
        /// <summary>摘牌量</summary>
        public long DelistQuantity
        {
            get { return ConvertType.StrToLong(DQ); }
        }
        /// <summary>交易商的当前剩余摘牌量</summary>
        public long CurRemindDelistQuantity
        {
            // RDQ is a separately stored count, not derived from DQ, and both are read as long.
            get { return ConvertType.StrToLong(RDQ); }
        }
        /// <summary>交易商该 品种该买卖方向（买、卖）渠道下的当前设置的挂牌价</summary>
        public double ListingPrice
        {
            get { return ConvertType.StrToDouble(LP); }
        }
        /// <summary>交易商该品种该买卖方向（买、卖）渠道下的当前设置挂牌量</summary>
        public long ListingQuantity
        {
            get { return ConvertType.StrToLong(LQ); }
        }
        /// <summary>交收宽限期</summary>
        public long DeliveryGraceDate
        {
            // Grace and preparation periods come from SG and SP as long numbers, with no unit
            // given in this class.
            get { return ConvertType.StrToLong(SG); }
        }
        /// <summary>系统修改时间(HHmmssSSS)</summary>
        public string ModifyTime
        {
            get { return MT; }
        }
        /// <summary>交收预备期</summary>
        public long DeliveryPlanDate
        {
            get { return ConvertType.StrToLong(SP); }
        }
        /// <summary>交易商ID</summary>
        public string ListingMemberID
        {
            get { return BI; }
        }
        /// <summary>商标</summary>
        public string BrandName
        {
            get { return MS; }
        }
        /// <summary>升贴水</summary>
        public double Dayshengtieshui
        {
            get { return ConvertType.StrToDouble(DP); }
        }
        /// <summary>上次交易时间</summary>
        public string LastTime
        {
            get { return LTT; }
        }
        /// <summary>生产厂</summary>
        public string Manufacturer
        {
            get { return MF; }
        }
        /// <summary>库房</summary>
        public string Warehouse
        {
            get { return WH; }
        }
        ///<summary>买单剩余挂牌量</summary>
        public long ListingBNum
        {
            get { return ConvertType.StrToLong(BLQ); }
            // Stores the long's text form: setting 250 writes "250" into BLQ, which the getter and
            // ToString then use.
            set { BLQ = value.ToString(); }
        }
        ///<summary>卖单剩余挂牌量</summary>
        public long ListingSNum
        {
            get { return ConvertType.StrToLong(SLQ); }
            // Works the same way for SLQ, and every other property of this record stays read-only.
            set { SLQ = value.ToString(); }
        }
    }
}
