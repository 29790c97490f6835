/*
 * Holds one 持仓汇总 row as five strings that ConvertType reads on every access: the direction as
 * short, the held and frozen quantities as long, and the average price as double. The commodity
 * code is returned as stored. ToString echoes the stored strings as tag pairs.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    /// <summary>
    /// 持仓汇总查询记录
    /// </summary>
    public class HoldSumResultCollectionVO
    {
        private string COI; //商品代码
        private string BS; //买卖方向
        private string HQ; //持有数量
        private string AH; //持仓均价
        /// <summary>
        /// Parsed independently of HQ. No member relates the frozen quantity to the held quantity,
        /// for example by subtracting one from the other.
        /// </summary>
        private string FQ; //冻结数量

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            get { return ConvertType.StrToShort(this.BS); }
        }

        /// <summary>
        /// 持有数量
        /// </summary>
        public long HoldQty
        {
            get { return ConvertType.StrToLong(this.HQ); }
        }

        /// <summary>
        /// 持仓均价
        /// </summary>
        public double AvgHoldPrice
        {
            get { return ConvertType.StrToDouble(this.AH); }
        }

        /// <summary>
        /// 冻结数量
        /// </summary>
        public long FrozenQty
        {
            get { return ConvertType.StrToLong(this.FQ); }
        }

        /// <summary>
        /// Tag order COI, BS, HQ, AH, FQ matches the field order. The raw text is printed, not the
        /// parsed numbers.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<BS>" + this.BS + "</BS>");
            sb.Append("<HQ>" + this.HQ + "</HQ>");
            sb.Append("<AH>" + this.AH + "</AH>");
            sb.Append("<FQ>" + this.FQ + "</FQ>");
            return sb.ToString();
        }
    }
}
