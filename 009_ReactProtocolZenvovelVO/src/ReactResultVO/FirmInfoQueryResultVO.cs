/*
 * Holds the account information response as a flat set of private strings, one per wire field, on
 * top of the inherited return code and message. Every property except State and AccountStatus
 * turns its string into a double with 0 passed as the second argument of StrToDouble, and State
 * turns STA into a short. The conversion runs again on each read; nothing is cached and no
 * property has a setter. AccountStatus hands back its raw US text. ToString writes every private
 * field, unconverted, as a tag pair for debugging.
 */
using System.Linq;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    /// <summary>
    /// 交易账户信息查询响应报文
    /// </summary>
    public class FirmInfoQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        /// <summary>
        /// 账户状态
        /// </summary>
        public short State
        {
            // STA is declared near the end of the class; field order does not matter to C#, and
            // this is the only StrToShort call here, made without the extra argument.
            get { return ConvertType.StrToShort(this.STA); }
        }
        /// <summary>
        /// 账户期初资金
        /// </summary>
        private string IF;
        /// <summary>
        /// 账户期初资金
        /// </summary>
        public double InitBalanceFunds
        {
            // Each double property below follows this pattern: read the named private string and
            // convert it with 0 as the second argument.
            get { return ConvertType.StrToDouble(this.IF, 0); }
        }
        /// <summary>
        /// 账户期初权益
        /// </summary>
        private string IQT;
        /// <summary>
        /// 账户期初权益
        /// </summary>
        public double InitCapital
        {
            get { return ConvertType.StrToDouble(this.IQT, 0); }
        }
        /// <summary>
        /// 当日出入金
        /// </summary>
        private string IOF;
        /// <summary>
        /// 交收冻结资金
        /// </summary>
        private string CDM;
        /// <summary>
        /// 交收冻结资金
        /// </summary>
        public double YesterdayDeliveryMargin
        {
            // YesterdayDeliveryMargin and CurDayDeliveryMargin come from the separate fields CDM
            // and TDM.
            get { return ConvertType.StrToDouble(this.CDM, 0); }
        }
        /// <summary>
        /// 当日新增交收占用保证金
        /// </summary>
        private string TDM;
        /// <summary>
        /// 当日新增交收占用保证金
        /// </summary>
        public double CurDayDeliveryMargin
        {
            get { return ConvertType.StrToDouble(this.TDM, 0); }
        }
        /// <summary>
        /// 可用资金
        /// </summary>
        private string DF;
        /// <summary>
        /// 可用资金
        /// </summary>
        public double DeliveryFunds
        {
            // DeliveryFunds reads DF, the field documented as available funds.
            get { return ConvertType.StrToDouble(this.DF, 0); }
        }
        /// <summary>
        /// 上日交易保证金
        /// </summary>
        private string CM;
        /// <summary>
        /// 上日交易保证金
        /// </summary>
        public double YesterdayMargin
        {
            get { return ConvertType.StrToDouble(this.CM, 0); }
        }
        /// <summary>
        /// 上日延期费
        /// </summary>
        private string CF;
        /// <summary>
        /// 上日延期费
        /// </summary>
        public double YesterdayFL
        {
            // YesterdayFL reads CF, while YesterdayDelayFee further down reads CD; the two carry
            // the same description but are distinct wire fields and can differ.
            get { return ConvertType.StrToDouble(this.CF, 0); }
        }
        /// <summary>
        /// 当日新增保证金
        /// </summary>
        private string RM;
        /// <summary>
        /// 当日新增保证金
        /// </summary>
        public double CurDayMargin
        {
            // RM and RF give the current day's margin and deferral fee, paired with CM and CF for
            // the previous day.
            get { return ConvertType.StrToDouble(this.RM, 0); }
        }
        /// <summary>
        /// 当日延期费
        /// </summary>
        private string RF;
        /// <summary>
        /// 当日延期费
        /// </summary>
        public double CurDayFL
        {
            get { return ConvertType.StrToDouble(this.RF, 0); }
        }
        /// <summary>
        /// 挂单冻结资金
        /// </summary>
        private string ORF;
        /// <summary>
        /// 挂单冻结资金
        /// </summary>
        public double OrderFrozenFund
        {
            // The three order-frozen amounts come from ORF, ORFM and ORFF, each parsed on its own.
            get { return ConvertType.StrToDouble(this.ORF, 0); }
        }
        /// <summary>
        /// 挂单冻结保证金
        /// </summary>
        private string ORFM;
        /// <summary>
        /// 挂单冻结保证金
        /// </summary>
        public double OrderFrozenMargin
        {
            get { return ConvertType.StrToDouble(this.ORFM, 0); }
        }
        /// <summary>
        /// 挂单冻结手续费
        /// </summary>
        private string ORFF;
        /// <summary>
        /// 挂单冻结手续费
        /// </summary>
        public double OrderFrozenFee
        {
            get { return ConvertType.StrToDouble(this.ORFF, 0); }
        }
        /// <summary>
        /// 其他类型冻结资金
        /// </summary>
        private string OTF;
        /// <summary>
        /// 其他类型冻结资金
        /// </summary>
        public double OtherFrozenFund
        {
            // OTF is kept apart from the order-frozen fields.
            get { return ConvertType.StrToDouble(this.OTF, 0); }
        }
        /// <summary>
        /// 当前实时资金
        /// </summary>
        private string UF;
        /// <summary>
        /// 当前实时资金
        /// </summary>
        public double CurRealFund
        {
            // UF feeds CurRealFund and EQT feeds CurrentCapital; the class does not combine or
            // check fields against each other.
            get { return ConvertType.StrToDouble(this.UF, 0); }
        }
        /// <summary>
        /// 当日手续费
        /// </summary>
        private string FEE;
        /// <summary>
        /// 当日手续费
        /// </summary>
        public double CurDayFee
        {
            // FEE is parsed independently of ORFF; nothing here relates the charged fee to the
            // frozen fee.
            get { return ConvertType.StrToDouble(this.FEE, 0); }
        }
        /// <summary>
        /// 当日转账盈亏
        /// </summary>
        private string PL;
        /// <summary>
        /// 当日转账盈亏
        /// </summary>
        public double CurDayTransferPL
        {
            // PL feeds CurDayTransferPL as its own figure, separate from IOF.
            get { return ConvertType.StrToDouble(this.PL, 0); }
        }
        /// <summary>
        /// 当前权益
        /// </summary>
        private string EQT;
        /// <summary>
        /// 当前权益
        /// </summary>
        public double CurrentCapital
        {
            get { return ConvertType.StrToDouble(this.EQT, 0); }
        }
        /// <summary>
        /// 当日出入金
        /// </summary>
        public double InOutFund
        {
            // InOutFund is declared after CurrentCapital though its backing field IOF sits near
            // the top; only this getter reads it.
            get { return ConvertType.StrToDouble(this.IOF, 0); }
        }
        /// <summary>
        /// 风险度
        /// </summary>
        private string FR;
        /// <summary>
        /// 风险度
        /// </summary>
        public double FundRisk
        {
            // FR is returned exactly as parsed; no range is applied to the risk value.
            get { return ConvertType.StrToDouble(this.FR, 0); }
        }
        /// <summary>
        /// 其他变更资金
        /// </summary>
        private string OC;
        /// <summary>
        /// 其他变更资金
        /// </summary>
        public double OtherChange
        {
            get { return ConvertType.StrToDouble(this.OC, 0); }
        }
        /// <summary>
        /// 账户状态
        /// </summary>
        private string US;
        /// <summary>
        /// 上日延期费
        /// </summary>
        private string CD;
        /// <summary>
        /// 上日延期费
        /// </summary>
        public double YesterdayDelayFee
        {
            // Reads CD, not CF.
            get { return ConvertType.StrToDouble(this.CD, 0); }
        }
        /// <summary>
        /// 账户状态
        /// </summary>
        public string AccountStatus
        {
            // Returns US unconverted, so a null or empty field reaches the caller as is, unlike
            // State, which passes STA through StrToShort.
            get { return this.US; }
        }


        /// <summary>
        /// 交易账户状态
        /// </summary>
        private string STA;
        /// <summary>
        /// 调试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The tag order follows neither declaration nor property order: RETCODE and MESSAGE
            // first, then the 23 private fields, STA last.
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sb.Append("<IF>" + this.IF + "</IF>");
            sb.Append("<CM>" + this.CM + "</CM>");
            sb.Append("<CF>" + this.CF + "</CF>");
            sb.Append("<RM>" + this.RM + "</RM>");
            sb.Append("<RF>" + this.RF + "</RF>");
            sb.Append("<ORF>" + this.ORF + "</ORF>");
            sb.Append("<ORFM>" + this.ORFM + "</ORFM>");
            sb.Append("<ORFF>" + this.ORFF + "</ORFF>");
            sb.Append("<OTF>" + this.OTF + "</OTF>");
            sb.Append("<UF>" + this.UF + "</UF>");
            sb.Append("<FEE>" + this.FEE + "</FEE>");
            sb.Append("<PL>" + this.PL + "</PL>");
            sb.Append("<EQT>" + this.EQT + "</EQT>");
            sb.Append("<IOF>" + this.IOF + "</IOF>");
            sb.Append("<IQT>" + this.IQT + "</IQT>");
            sb.Append("<CDM>" + this.CDM + "</CDM>");
            sb.Append("<TDM>" + this.TDM + "</TDM>");
            sb.Append("<DF>" + this.DF + "</DF>");
            sb.Append("<FR>" + this.FR + "</FR>");
            sb.Append("<OC>" + this.OC + "</OC>");
            // US and STA both appear, since they are separate fields behind AccountStatus and
            // State.
            sb.Append("<US>" + this.US + "</US>");
            sb.Append("<CD>" + this.CD + "</CD>");
            sb.Append("<STA>" + this.STA + "</STA>");
            return sb.ToString();
        }
    }
}
