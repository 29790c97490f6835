/*
 * Represents one trade record. It keeps string fields that ToString wraps in same-named tags, in
 * declaration order. Properties convert on each read: trade, order and holding numbers and the
 * quantity become long, prices, profit or loss and fee become double, and direction, order type
 * and operation type become short. Times, the commodity code and the trade target are returned as
 * stored.
 */
using UtilCommon;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    public class TradeInfoCollectionVO
    {
        private string TN;  //成交单号
        private string ON; //委托号
        private string TT;  //成交时间
        private string BS;   //买卖方向
        private string OC;    //委托类型
        private string COI;  //商品代码

        private string TP;   //成交价
        private string TQ;  //成交数量
        private string CPL;  //订单平仓盈亏
        private string TF;   //手续费
        private string HP;   //持仓均价
        private string OT;   //持仓开仓时间
        private string OP;   //持仓单开仓价

        private string TRT;  //成交操作类型
        /// <summary>
        /// HN feeds HoldNO and OI feeds TradetTargetID; both are printed last by ToString.
        /// </summary>
        private string HN;
        private string OI;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Tags follow the declaration order, one per field.
            sb.Append("<TN>" + TN + "</TN>");
            sb.Append("<ON>" + ON + "</ON>");
            sb.Append("<TT>" + TT + "</TT>");
            sb.Append("<BS>" + BS + "</BS>");
            sb.Append("<OC>" + OC + "</OC>");
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<TP>" + TP + "</TP>");
            sb.Append("<TQ>" + TQ + "</TQ>");
            sb.Append("<CPL>" + CPL + "</CPL>");
            sb.Append("<TF>" + TF + "</TF>");
            sb.Append("<HP>" + HP + "</HP>");
            sb.Append("<OT>" + OT + "</OT>");
            sb.Append("<OP>" + OP + "</OP>");
            sb.Append("<TRT>" + TRT + "</TRT>");
            sb.Append("<HN>" + HN + "</HN>");
            sb.Append("<OI>" + OI + "</OI>");
            return sb.ToString();
        }

        /// <summary>
        /// 成交单号
        /// </summary>
        public long TradeNO
        {
            get
            {
                // Converted from TN on every read; no value is cached.
                return ConvertType.StrToLong(TN);
            }
        }


        /// <summary>
        /// 委托号
        /// </summary>
        public long OrderNO
        {
            get
            {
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
        /// 成交时间
        /// </summary>
        public string TradeTime
        {
            get
            {
                return TT;
            }
        }


        /// <summary>
        /// 买卖方向：1：买  2：卖
        /// </summary>
        public short BuySell
        {
            get
            {
                // A raw direction code, converted without any range check.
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
                // Returned as parsed from OC; the listed meanings are not enforced.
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
        /// 持仓单开仓价
        /// </summary>
        public double OpenPrice
        {
            get
            {
                // The open price of the holding, read from OP, is separate from TradePrice, which
                // reads TP.
                return ConvertType.StrToDouble(OP);
            }
        }

        /// <summary>
        /// 成交价
        /// </summary>
        public double TradePrice
        {
            get
            {
                return ConvertType.StrToDouble(TP);
            }
        }


        /// <summary>
        /// 成交数量
        /// </summary>
        public long TradeQuantity
        {
            get
            {
                return ConvertType.StrToLong(TQ);
            }
        }


        /// <summary>
        /// 订单平仓盈亏
        /// </summary>
        public double ClosePL
        {
            get
            {
                // Signed amount converted from CPL on each access.
                return ConvertType.StrToDouble(CPL);
            }
        }


        /// <summary>
        /// 手续费
        /// </summary>
        public double TradeFee
        {
            get
            {
                return ConvertType.StrToDouble(TF);
            }
        }


        /// <summary>
        /// 持仓均价
        /// </summary>
        public double HoldingPrice
        {
            get
            {
                return ConvertType.StrToDouble(HP);
            }
        }


        /// <summary>
        /// 持仓开仓时间
        /// </summary>
        public string OpenTime
        {
            get
            {
                return OT;
            }
        }


        /// <summary>
        /// 成交操作类型(0:开仓,1:平仓)
        /// </summary>
        public short TradeOperateType
        {
            get
            {
                // The summary gives 0 for open and 1 for close, but any parsed value is returned
                // unchecked.
                return ConvertType.StrToShort(TRT);
            }
        }


        /// <summary>
        /// 交易标的Id
        /// </summary>
        public string TradetTargetID
        {
            get
            {
                // Returns OI as stored; the property name is spelled TradetTargetID.
                return OI;
            }
        }

    }
}
