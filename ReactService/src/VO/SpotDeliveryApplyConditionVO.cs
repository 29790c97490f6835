/*
 * Gathers the fields of a spot delivery application made by delisting a listed offer. These are
 * the commodity, the direction, the quantity and price, the receipts involved, the listing
 * counterparty and the allowed point spread.
 */
namespace ReactService.VO
{
    /// <summary>
    /// 现货交收(摘牌)申请条件
    /// </summary>
    public class SpotDeliveryApplyConditionVO
    {
        private string commodityID;
        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return commodityID; }
            set { commodityID = value; }
        }

        /// <summary>
        /// Defaults to 0, outside the documented codes 1 and 2.
        /// </summary>
        private short buySell;
        /// <summary>
        /// 买卖方向 1：买 2：卖
        /// </summary>
        public short BuySell
        {
            get { return buySell; }
            set { buySell = value; }
        }

        private long delistQty;
        /// <summary>
        /// 摘牌数量
        /// </summary>
        public long DelistQty
        {
            get { return delistQty; }
            set { delistQty = value; }
        }

        private double delistPrice;
        /// <summary>
        /// 摘牌价格
        /// </summary>
        public double DelistPrice
        {
            get { return delistPrice; }
            set { delistPrice = value; }
        }

        /// <summary>
        /// Several receipt IDs share this one string, for example "B1;B2" for two receipts.
        /// </summary>
        private string billID;
        /// <summary>
        /// 仓单编号(多个以;分隔)
        /// </summary>
        public string BillID
        {
            get { return billID; }
            set { billID = value; }
        }

        private string delistMember;
        /// <summary>
        /// 挂牌方(交易对手)ID
        /// </summary>
        public string DelistMember
        {
            get { return delistMember; }
            set { delistMember = value; }
        }

        /// <summary>
        /// This spread is a decimal, while OrderSConditionVO.DotDiff is a short, so a value moved
        /// from here to there needs an explicit conversion.
        /// </summary>
        private decimal traderDotff;
        /// <summary>
        /// 允许点差
        /// </summary>
        public decimal TraderDotff
        {
            get { return traderDotff; }
            set { traderDotff = value; }
        }
    }
}
