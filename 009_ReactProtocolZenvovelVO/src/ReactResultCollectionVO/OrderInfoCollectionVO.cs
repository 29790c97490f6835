/*
 * Represents one order record. It keeps string fields whose short names match the tags that
 * ToString writes. Properties convert on each read: order numbers, quantities and valid days
 * become long, prices and frozen amounts become double, and state, direction and type codes become
 * short. Times, the commodity code and the publishing firm are returned as stored.
 */
using UtilCommon;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    public class OrderInfoCollectionVO
    {
        private string ON;   //委托号
        private string OT;    //委托时间
        private string OS; //委托状态
        private string BS;    //买卖方向
        private string OC;     //委托类型
        private string OTY;    //委托子类型
        private string COI;    //商品代码

        private string OP;   //委托价格
        private string FM;   //冻结保证金
        private string FF;    //冻结交易费用
        private string FAF;  //冻结的追加保证金
        private string OQ;    //委托数量
        /// <summary>
        /// TQ is read only through TradeQuantity; ToString does not write it, so the logged text
        /// omits it.
        /// </summary>
        private string TQ;    //成交数量
        private string WDT;   //撤单时间

        private string SL;   //止损价
        private string SP;   //止盈价
        private string OF;   //委托发布商
        private string HN;   //持仓单号
        private string OBD;   //委托有效天数

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The tag order below differs from the field declarations, for example COI and BS come
            // right after ON.
            sb.Append("<ON>" + ON + "</ON>");
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<BS>" + BS + "</BS>");
            sb.Append("<OT>" + OT + "</OT>");
            sb.Append("<OS>" + OS + "</OS>");
            sb.Append("<OTY>" + OTY + "</OTY>");
            sb.Append("<OC>" + OC + "</OC>");
            sb.Append("<OP>" + OP + "</OP>");
            sb.Append("<FM>" + FM + "</FM>");
            sb.Append("<FF>" + FF + "</FF>");
            sb.Append("<FAF>" + FAF + "</FAF>");
            sb.Append("<OQ>" + OQ + "</OQ>");
            sb.Append("<WDT>" + WDT + "</WDT>");
            sb.Append("<SL>" + SL + "</SL>");
            sb.Append("<SP>" + SP + "</SP>");
            sb.Append("<OF>" + OF + "</OF>");
            sb.Append("<HN>" + HN + "</HN>");
            sb.Append("<OBD>" + OBD + "</OBD>");
            return sb.ToString();
        }

        /// <summary>
        /// 委托号
        /// </summary>
        public long OrderNO
        {
            get
            {
                // Converted on every read; no parsed value is stored.
                return ConvertType.StrToLong(ON);
            }
        }


        /// <summary>
        /// 持仓单号
        /// </summary>
        public long HoldNO
        {
            get
            {
                return ConvertType.StrToLong(HN);
            }
        }


        /// <summary>
        /// 委托时间
        /// </summary>
        public string OrderTime
        {
            get
            {
                return OT;
            }
        }

        /// <summary>
        /// 委托状态： 0：未审核，1：在线待续委托，2：资金账户提示冻结中，3：资金账户冻结中，4：资金账户解冻待续委托，5已委托，6全部成交，7部分成交，8撤单，9 修改委托，10：追加保证金修改委托中，-1无效委托，-2失败
        /// </summary>
        public short OrderState
        {
            get
            {
                // The state codes include negative values (-1 and -2), so this must remain a
                // signed type.
                return ConvertType.StrToShort(OS);
            }
        }


        /// <summary>
        /// 买卖方向：1：买  2：卖
        /// </summary>
        public short BuySell
        {
            get
            {
                return ConvertType.StrToShort(BS);
            }
        }


        /// <summary>
        /// 委托类型： 1：市价当笔成交剩余自动撤销  2：市价全部成交或者全部撤销 3：限价当笔成交剩余自动撤销  4：限价全部成交或者全部撤销 5：市价有效到当日闭市 6：限价有效到当日闭市 7：市价有效到指定时间 8：市价有效到指定时间 9：定价盘 10：询价盘 11：竞拍盘11：议价盘
        /// </summary>
        public short OrderType
        {
            get
            {
                // Returned as parsed from OC; the codes listed in the summary are not validated
                // here.
                return ConvertType.StrToShort(OC);
            }
        }


        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get
            {
                return COI;
            }
        }


        /// <summary>
        /// 委托价
        /// </summary>
        public double OrderPrice
        {
            get
            {
                return ConvertType.StrToDouble(OP);
            }
        }


        /// <summary>
        /// 委托量
        /// </summary>
        public long OrderQuantity
        {
            get
            {
                // The ordered quantity and the traded quantity come from separate fields, OQ and
                // TQ, and are converted independently.
                return ConvertType.StrToLong(OQ);
            }
        }


        /// <summary>
        /// 成交量
        /// </summary>
        public long TradeQuantity
        {
            get
            {
                return ConvertType.StrToLong(TQ);
            }
        }


        /// <summary>
        /// 冻结的追加保证金
        /// </summary>
        public double FrozenAddFee
        {
            get
            {
                // Converted from FAF, which is separate from FM and FF, the frozen margin and
                // frozen fee fields read below.
                return ConvertType.StrToDouble(FAF);
            }
        }


        /// <summary>
        /// 撤单时间 YYYYMMDDHHMMSS
        /// </summary>
        public string WithDrawTime
        {
            get
            {
                // Returned as stored; the YYYYMMDDHHMMSS layout from the summary is not checked.
                return WDT;
            }
        }


        /// <summary>
        /// 止损价
        /// </summary>
        public double StopLossPrice
        {
            get
            {
                return ConvertType.StrToDouble(SL);
            }
        }

        /// <summary>
        /// 止盈价
        /// </summary>
        public double StopProfitPrice
        {
            get
            {
                return ConvertType.StrToDouble(SP);
            }
        }


        /// <summary>
        /// 委托子类型： 10：定价盘 11：询价盘  12：竞卖  13：竞买  14：议价盘
        /// </summary>
        public short CommissionType
        {
            get
            {
                // The sub-type comes from OTY, a separate field from OC, which OrderType reads.
                return ConvertType.StrToShort(OTY);
            }
        }


        /// <summary>
        /// 委托发布商
        /// </summary>
        public string OrderFirmID
        {
            get
            {
                // Returned as stored text, not converted.
                return OF;
            }
        }


        /// <summary>
        /// 委托有效天数
        /// </summary>
        public long OrderValidDays
        {
            get
            {
                // Converted from OBD to long on every read.
                return ConvertType.StrToLong(OBD);
            }
        }


        /// <summary>
        /// 冻结保证金
        /// </summary>
        public double FrozenMargin
        {
            get
            {
                return ConvertType.StrToDouble(FM);
            }
        }


        /// <summary>
        /// 冻结交易费用
        /// </summary>
        public double FrozenFee
        {
            get
            {
                return ConvertType.StrToDouble(FF);
            }
        }

    }
}
