/*
 * Holds the commodity ID and delivery quantity used as conditions when querying warehouse receipts
 * for delivery.
 */
namespace ReactService.VO
{
    /// <summary>
    /// 交收仓单查询条件
    /// </summary>
    public class DeliveryBillQueryConditionVO
    {
        /// <summary>
        /// Unlike the query conditions above, this ID has no empty-string default and stays null
        /// until set.
        /// </summary>
        private string commodityID;
        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return commodityID; }
            set { commodityID = value; }
        }

        private long deliveryQty;
        /// <summary>
        /// 交货数量
        /// </summary>
        public long DeliveryQty
        {
            get { return deliveryQty; }
            set { deliveryQty = value; }
        }
    }
}
