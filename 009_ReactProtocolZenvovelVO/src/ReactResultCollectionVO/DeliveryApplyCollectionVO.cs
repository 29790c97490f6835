/*
 * Represents one delivery application record. Its values are kept as strings and converted on
 * every property read. Each field's short name matches the tag that ToString writes around it. The
 * nested BIS object holds fee detail entries, which ToString appends one per line. Numeric
 * properties pass the stored string to ConvertType on each access, so no parsed value is cached
 * and repeated reads repeat the conversion.
 */
using System.Linq;
using System.Text;
using UtilCommon;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    public class DeliveryApplyCollectionVO
    {
        private string DN;//交收申请号
        private string COI;//商品代码
        private string BS;//买卖方向
        private string HN;//持仓单号
        private string DPM;//交收货款
        private string DM;//交收保证金
        private string DP;//交收价
        private string DF;//交收费
        private string DTA;//交收手续费
        private string BR;//滞纳费
        private string DQ;//交收数量
        private string ON;//交易商代码
        private string AT;//申请时间
        private string DT;//交收状态
        private string DTY;//交收方式
        private string BN;//经纪商代码

        /// <summary>
        /// A nested list object that may be null; ToString checks both it and its inner BIInfoList
        /// before printing entries.
        /// </summary>
        private BISlistVO BIS;//交收手续费信息列表

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Tags are written in a fixed order that differs from the field declarations: COI
            // comes before DN, and BR is written last. Anything parsing this text must follow the
            // order used here.
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<DN>" + DN + "</DN>");
            sb.Append("<BS>" + BS + "</BS>");
            sb.Append("<HN>" + HN + "</HN>");
            sb.Append("<DPM>" + DPM + "</DPM>");
            sb.Append("<DM>" + DM + "</DM>");
            sb.Append("<DP>" + DP + "</DP>");
            sb.Append("<DF>" + DF + "</DF>");
            sb.Append("<DTA>" + DTA + "</DTA>");
            sb.Append("<DQ>" + DQ + "</DQ>");
            sb.Append("<ON>" + ON + "</ON>");
            sb.Append("<AT>" + AT + "</AT>");
            sb.Append("<DT>" + DT + "</DT>");
            sb.Append("<DTY>" + DTY + "</DTY>");
            sb.Append("<BN>" + BN + "</BN>");
            sb.Append("<BR>" + BR + "</BR>");
            // Fee entries follow the last tag with no separator, each ending in CRLF. A missing
            // list object or inner list prints a marker instead.
            if (BIS != null)
            {
                if (BIS.BIInfoList != null)
                {
                    for (int i = 0; i < BIS.BIInfoList.Count; i++)
                    {
                        sb.Append(BIS.BIInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    sb.Append("BIS.BIInfoList为null");
                }
            }
            else
            {
                sb.Append("BIS为null");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 交收申请号
        /// </summary>
        public long ApplyID
        {
            get
            {
                // Parsed from DN on every read; the property stores nothing.
                return ConvertType.StrToLong(DN);
            }
        }


        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get
            {
                return COI;
            }
        }


        /// <summary>
        /// 买卖方向：1：买  2：卖
        /// </summary>
        public short BuySell
        {
            get
            {
                // Returns the raw code as a short. The summary gives 1 for buy and 2 for sell, but
                // the getter does no range check, so any other parsed value passes through.
                return ConvertType.StrToShort(BS);
            }
        }


        /// <summary>
        /// 持仓单号
        /// </summary>
        public long HoldID
        {
            get
            {
                return ConvertType.StrToLong(HN);
            }
        }


        /// <summary>
        /// 交收货款
        /// </summary>
        public double Loan
        {
            get
            {
                return ConvertType.StrToDouble(DPM);
            }
        }


        /// <summary>
        /// 交收价
        /// </summary>
        public double DeliveryPrice
        {
            get
            {
                return ConvertType.StrToDouble(DP);
            }
        }



        /// <summary>
        /// 交收费
        /// </summary>
        public double Fee
        {
            get
            {
                return ConvertType.StrToDouble(DF);
            }
        }

        /// <summary>
        /// 滞纳费
        /// </summary>
        public double LateFee
        {
            get
            {
                // The only getter here that passes an explicit 0 as a second argument to
                // StrToDouble.
                return ConvertType.StrToDouble(BR, 0);
            }
        }


        /// <summary>
        /// 交收手续费
        /// </summary>
        public double Tax
        {
            get
            {
                return ConvertType.StrToDouble(DTA);
            }
        }


        /// <summary>
        /// 交收数量
        /// </summary>
        public long DeliveryQty
        {
            get
            {
                return ConvertType.StrToLong(DQ);
            }
        }

        /// <summary>
        /// 交收保证金
        /// </summary>
        public double DeliveryMargin
        {
            get
            {
                return ConvertType.StrToDouble(DM);
            }
        }


        /// <summary>
        /// 交易商代码
        /// </summary>
        public string TradeMemberID
        {
            get
            {
                return ON;
            }
        }


        /// <summary>
        /// 申请时间 YYYYMMDDHHMMSS
        /// </summary>
        public string ApplyTime
        {
            get
            {
                // Returned as the stored string; the summary's YYYYMMDDHHMMSS layout is not
                // checked here.
                return AT;
            }
        }


        /// <summary>
        /// 交收方式：1：货款  2：货物
        /// </summary>
        public short SettlementType
        {
            get
            {
                // The code is returned as parsed; the meanings listed in the summary are not
                // enforced.
                return ConvertType.StrToShort(DTY);
            }
        }


        /// <summary>
        /// 交收状态：1：申请  2：匹配  3：成交  -1：失败
        /// </summary>
        public short DeliveryState
        {
            get
            {
                // The state codes include -1 for failure, so callers must not treat the value as
                // unsigned.
                return ConvertType.StrToShort(DT);
            }
        }

        /// <summary>
        /// 经纪商代码
        /// </summary>
        public long BrokerID
        {
            get
            {
                return ConvertType.StrToLong(BN);
            }
        }

        /// <summary>
        /// 交收手续费信息列表
        /// </summary>
        public BISlistVO BISList
        {
            get
            {
                // Returns the same object that ToString reads, including the case where it is
                // null.
                return BIS;
            }
        }
    }
}
