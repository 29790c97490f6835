/*
 * Represents a trading member's fund snapshot. Every value is held as a string named after the tag
 * that ToString writes around it. Most properties convert their string on each read: the fund
 * amounts and fund limits become doubles, and the two net position limits become longs. JTC, STA
 * and MT are returned as raw text. Nothing is cached, so each property read repeats its
 * conversion.
 */
using System.Linq;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    public class FirmFundsCollectionVO
    {
        private string PF;//交易商资金
        private string TF;//交易商平仓损益
        private string DF;//交易商对冲后浮动盈亏
        private string RM;//交易商占用保证金
        /// <summary>
        /// Kept as text, and JingTouCun returns it unparsed, unlike the numeric alert limits
        /// declared after it.
        /// </summary>
        private string JTC;//交易商净头寸
        private string TFF;//交易商资金提示线
        private string CFF;//客户资金提示线
        private string TTF;//交易商资金冻结线
        private string TJTCF;//交易商净头寸提示线
        private string TMJTCF;//交易商净头寸最大提示线
        private string STA;//交易商资金状态
        private string MT;//交易商账户类型
        /// <summary>
        /// Declared here, but ToString writes CP last, after TCF and MRF.
        /// </summary>
        private string CP;//交易商扣点差
        private string TCF;//交易商客户当日平仓损益
        private string MRF;//交易商最低持仓准备金要求

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The tag order below differs from the declaration order in its last three entries, so
            // code that reads this text must follow this order rather than the field list.
            sb.Append("<PF>" + PF + "</PF>");
            sb.Append("<TF>" + TF + "</TF>");
            sb.Append("<DF>" + DF + "</DF>");
            sb.Append("<RM>" + RM + "</RM>");
            sb.Append("<JTC>" + JTC + "</JTC>");
            sb.Append("<TFF>" + TFF + "</TFF>");
            sb.Append("<CFF>" + CFF + "</CFF>");
            sb.Append("<TTF>" + TTF + "</TTF>");
            sb.Append("<TJTCF>" + TJTCF + "</TJTCF>");
            sb.Append("<TMJTCF>" + TMJTCF + "</TMJTCF>");
            sb.Append("<STA>" + STA + "</STA>");
            sb.Append("<MT>" + MT + "</MT>");
            sb.Append("<TCF>" + TCF + "</TCF>");
            sb.Append("<MRF>" + MRF + "</MRF>");
            sb.Append("<CP>" + CP + "</CP>");
            return sb.ToString();
        }
        /// <summary>
        /// 交易商资金
        /// </summary>
        public double PureFL
        {
            get
            {
                // Converted on every read; no parsed value is kept.
                return ConvertType.StrToDouble(PF);
            }
        }


        /// <summary>
        /// 交易商平仓损益
        /// </summary>
        public double TradeFL
        {
            get
            {
                return ConvertType.StrToDouble(TF);
            }
        }


        /// <summary>
        /// 交易商客户当日平仓损益
        /// </summary>
        public double CustomerCurDayClosePL
        {
            get
            {
                return ConvertType.StrToDouble(TCF);
            }
        }




        /// <summary>
        /// 交易商对冲后浮动盈亏
        /// </summary>
        public double DuiChongFL
        {
            get
            {
                return ConvertType.StrToDouble(DF);
            }
        }


        /// <summary>
        /// 交易商占用保证金
        /// </summary>
        public double RiskMargin
        {
            get
            {
                return ConvertType.StrToDouble(RM);
            }
        }


        /// <summary>
        /// 交易商净头寸
        /// </summary>
        public string JingTouCun
        {
            get
            {
                // Returned as the raw string with no numeric conversion, so callers must parse it
                // themselves.
                return JTC;
            }
        }


        /// <summary>
        /// 交易商资金提示线
        /// </summary>
        public double MemberFundAlertLimit
        {
            get
            {
                return ConvertType.StrToDouble(TFF);
            }
        }


        /// <summary>
        /// 客户资金提示线
        /// </summary>
        public double CustomerFundAlertLimit
        {
            get
            {
                return ConvertType.StrToDouble(CFF);
            }
        }


        /// <summary>
        /// 交易商资金冻结线
        /// </summary>
        public double MemberFreezeLimit
        {
            get
            {
                return ConvertType.StrToDouble(TTF);
            }
        }

        /// <summary>
        /// 交易商净头寸提示线
        /// </summary>
        public long JingTouCunAlertLimit
        {
            get
            {
                // The net position limits convert to long, while the fund limits above convert to
                // double.
                return ConvertType.StrToLong(TJTCF);
            }
        }

        /// <summary>
        /// 交易商净头寸最大提示线
        /// </summary>
        public long JingTouCunMaxAlertLimit
        {
            get
            {
                return ConvertType.StrToLong(TMJTCF);
            }
        }


        /// <summary>
        /// 交易商资金状态
        /// </summary>
        public string FirmFundsStatus
        {
            get
            {
                // The status is returned as stored text; no set of valid values is checked here.
                return STA;
            }
        }


        /// <summary>
        /// 1：个人  2：经纪商  3：配对会员
        /// </summary>
        public string MemberType
        {
            get
            {
                // A raw code string; the summary lists 1, 2 and 3, but nothing here checks the
                // value.
                return MT;
            }
        }


        /// <summary>
        /// 扣点差
        /// </summary>
        public double DeductionDotDiff
        {
            get
            {
                return ConvertType.StrToDouble(CP);
            }
        }


        /// <summary>
        /// 最小持仓准备金要求
        /// </summary>
        public double MinComputeReserve
        {
            get
            {
                // The summary says minimum, and the field comment describes it as the lowest
                // required reserve; the value comes from MRF.
                return ConvertType.StrToDouble(MRF);
            }
        }
    }
}
