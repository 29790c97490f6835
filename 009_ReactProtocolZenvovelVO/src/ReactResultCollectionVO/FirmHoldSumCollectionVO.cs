using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    /// <summary>
    /// Holds one commodity's hold summary of a member: the member's own net position, its
    /// customers' net position and the offset (对冲) position, each with its floating P/L.
    /// </summary>
    public class FirmHoldSumCollectionVO
    {
        /// <summary>
        /// Every field keeps the raw text. The typed properties below convert it through
        /// ConvertType on each read, and nothing is cached.
        /// </summary>
        private string COI;//品种Id
        private string MH;//最大持仓量
        private string MJTC;//会员净头寸
        private string CJTC;//客户净头寸
        private string DJTC;//对冲净头寸
        private string HNF;//持仓净浮动盈亏
        private string CTF;//客户交易浮动盈亏
        private string DCF;//对冲浮动盈亏
        /// <summary>
        /// Writes one element per field in declaration order. A null field gives an empty element,
        /// e.g. "&lt;MH&gt;&lt;/MH&gt;". Values are inserted as they are.
        /// </summary>
        public override string ToString()
        {
            StringBuilder obStr = new StringBuilder();
            obStr.Append("<COI>" + COI + "</COI>");
            obStr.Append("<MH>" + MH + "</MH>");
            obStr.Append("<MJTC>" + MJTC + "</MJTC>");
            obStr.Append("<CJTC>" + CJTC + "</CJTC>");
            obStr.Append("<DJTC>" + DJTC + "</DJTC>");
            obStr.Append("<HNF>" + HNF + "</HNF>");
            obStr.Append("<CTF>" + CTF + "</CTF>");
            obStr.Append("<DCF>" + DCF + "</DCF>");
            return obStr.ToString();
        }
        /// <summary>品种编号</summary>
        public string CommodityID
        {
            get { return COI; }
        }
        /// <summary>最大持仓量</summary>
        public long MaxHolding
        {
            // Positions are read as long, and the floating P/L values below are read as double.
            get { return ConvertType.StrToLong(MH); }
        }
        /// <summary>会员净头寸</summary>
        public long MemberJingTouCun
        {
            get { return ConvertType.StrToLong(MJTC); }
        }
        /// <summary>客户净头寸</summary>
        public long CustomerJingTouCun
        {
            get { return ConvertType.StrToLong(CJTC); }
        }
        /// <summary>对冲净头寸</summary>
        public long DuiChongJingTouCun
        {
            get { return ConvertType.StrToLong(DJTC); }
        }
        /// <summary>持仓净浮动盈亏</summary>
        public double HoldingNetFloating
        {
            get { return ConvertType.StrToDouble(HNF); }
        }
        /// <summary>客户交易浮动盈亏</summary>
        public double CustomerTradeFloating
        {
            get { return ConvertType.StrToDouble(CTF); }
        }
        /// <summary>对冲浮动盈亏</summary>
        public double DuiChongFloating
        {
            get { return ConvertType.StrToDouble(DCF); }
        }
    }
}
