/*
 * Represents one position detail record. It holds string fields whose short names match the tags
 * that ToString writes, in declaration order. Properties convert on each read: identifiers and
 * quantities become long, prices and amounts become double, and the buy/sell code becomes short.
 * Times, the commodity code and the trade target are returned as stored. No converted value is
 * cached.
 */
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    public class HoldDetailCollectionVO
    {
        private string HN;   //持仓单号
        private string TN;     //成交单号
        private string COI;   //商品代码

        private string BS;     //买卖方向
        private string OQ;  //开仓数量
        private string HQ; //持有数量
        private string OP;  //开仓价
        private string HP;  //持仓均价
        private string OT;   //成交时间
        private string FLP;   //浮动盈亏

        private string MAR;  //保证金
        private string SL;   //止损价
        private string SP;   //止盈价
        private string OI;   //交易标的号
        /// <summary>
        /// The property that reads this value is named DayPremium.
        /// </summary>
        private string DP;   // 持仓总准备金

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Tags are written in the same order as the fields are declared, one tag per field.
            sb.Append("<HN>" + HN + "</HN>");
            sb.Append("<TN>" + TN + "</TN>");
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<BS>" + BS + "</BS>");
            sb.Append("<OQ>" + OQ + "</OQ>");
            sb.Append("<HQ>" + HQ + "</HQ>");
            sb.Append("<OP>" + OP + "</OP>");
            sb.Append("<HP>" + HP + "</HP>");
            sb.Append("<OT>" + OT + "</OT>");
            sb.Append("<FLP>" + FLP + "</FLP>");
            sb.Append("<MAR>" + MAR + "</MAR>");
            sb.Append("<SL>" + SL + "</SL>");
            sb.Append("<SP>" + SP + "</SP>");
            sb.Append("<OI>" + OI + "</OI>");
            sb.Append("<DP>" + DP + "</DP>");
            return sb.ToString();
        }
        /// <summary>
        /// 持仓单号
        /// </summary>
        public long HoldNO
        {
            get
            {
                // Converted on each read, so the property has no stored value of its own.
                return ConvertType.StrToLong(HN);
            }
        }


        /// <summary>
        /// 成交单号
        /// </summary>
        public long TradeNO
        {
            get
            {
                return ConvertType.StrToLong(TN);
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
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            get
            {
                // A raw direction code; no check restricts it to particular values.
                return ConvertType.StrToShort(BS);
            }
        }


        /// <summary>
        /// 开仓数量
        /// </summary>
        public long OpenQuantity
        {
            get
            {
                // OpenQuantity and CurHoldQuantity come from separate fields, OQ and HQ. Neither
                // property derives one from the other.
                return ConvertType.StrToLong(OQ);
            }
        }


        /// <summary>
        /// 当前持有数量
        /// </summary>
        public long CurHoldQuantity
        {
            get
            {
                return ConvertType.StrToLong(HQ);
            }
        }


        /// <summary>
        /// 开仓价
        /// </summary>
        public double OpenPrice
        {
            get
            {
                return ConvertType.StrToDouble(OP);
            }
        }


        /// <summary>
        /// 持仓均价
        /// </summary>
        public double HoldPrice
        {
            get
            {
                return ConvertType.StrToDouble(HP);
            }
        }


        /// <summary>
        /// 成交时间
        /// </summary>
        public string OpenTime
        {
            get
            {
                // Returns the trade time string from OT unchanged; no date parsing happens here.
                return OT;
            }
        }


        /// <summary>
        /// 浮动盈亏
        /// </summary>
        public double FloatingPL
        {
            get
            {
                // A signed amount converted from text; a loss appears as a negative value only if
                // the stored string carries the sign.
                return ConvertType.StrToDouble(FLP);
            }
        }


        /// <summary>
        /// 保证金
        /// </summary>
        public double Margin
        {
            get
            {
                return ConvertType.StrToDouble(MAR);
            }
        }


        /// <summary>
        /// 止损价
        /// </summary>
        public double StopLossPrice
        {
            get
            {
                // The stop-loss and take-profit prices convert independently; no ordering between
                // them, or against the open price, is checked.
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
        /// 交易标的Id
        /// </summary>
        public string TradeTargetID
        {
            get
            {
                // Returned as stored text, not converted.
                return OI;
            }
        }


        /// <summary>
        /// 持仓总准备金
        /// </summary>
        public double DayPremium
        {
            get
            {
                // Returns DP converted to double, under the property name DayPremium.
                return ConvertType.StrToDouble(DP);
            }
        }

    }
}
