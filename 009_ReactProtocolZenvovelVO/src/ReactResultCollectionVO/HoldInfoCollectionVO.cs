/*
 * Represents one aggregated holding record for a user and commodity. It keeps string fields that
 * ToString wraps in same-named tags. The properties return the user and commodity codes as stored
 * and convert the rest on each read: margin, fee and average prices to double, the direction to
 * short, and quantities to long.
 */
using UtilCommon;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    public class HoldInfoCollectionVO
    {
        private string U;      //用户ID
        private string COI;     //商品代码
        private string MAR;     //保证金 
        private string COMM;    //手续费
        private string BS;      //买卖方向
        private string HQ;     //持有数量
        private string OA;    //开仓均价
        private string AH;    //持仓均价
        private string FQ;      //冻结数量

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The tag order differs from the declaration order: BS and HQ are written before MAR
            // and COMM.
            sb.Append("<U>" + U + "</U>");
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<BS>" + BS + "</BS>");
            sb.Append("<HQ>" + HQ + "</HQ>");
            sb.Append("<MAR>" + MAR + "</MAR>");
            sb.Append("<COMM>" + COMM + "</COMM>");
            sb.Append("<OA>" + OA + "</OA>");
            sb.Append("<AH>" + AH + "</AH>");
            sb.Append("<FQ>" + FQ + "</FQ>");
            return sb.ToString();
        }
        /// <summary>
        /// Returned as stored text, not converted.
        /// </summary>
        public string UserID
        {
            get
            {
                return U;
            }
        }

        public string CommodityID
        {
            get
            {
                return COI;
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
        /// 手续费
        /// </summary>
        public double TradeFee
        {
            get
            {
                return ConvertType.StrToDouble(COMM);
            }
        }

        /// <summary>
        /// A raw direction code, converted without any range check.
        /// </summary>
        public short BuySell
        {
            get
            {
                return ConvertType.StrToShort(BS);
            }
        }

        /// <summary>
        /// Comes from HQ, the quantity held.
        /// </summary>
        public long Quantity
        {
            get
            {
                return ConvertType.StrToLong(HQ);
            }
        }

        /// <summary>
        /// 开仓均价
        /// </summary>
        public double OpenAveragePrice
        {
            get
            {
                return ConvertType.StrToDouble(OA);
            }
        }


        /// <summary>
        /// 持仓均价
        /// </summary>
        public double HoldAveragePrice
        {
            get
            {
                return ConvertType.StrToDouble(AH);
            }
        }


        /// <summary>
        /// 冻结数量
        /// </summary>
        public long FreezeQty
        {
            get
            {
                // FreezeQty is read from FQ separately from Quantity; the getter does not check it
                // against the held quantity.
                return ConvertType.StrToLong(FQ);
            }
        }

    }
}
