/*
 * Bundles the three inputs of a deferred delivery application: the holding to deliver, the
 * warehouse receipts offered and the quantity to deliver.
 */
namespace ReactService.VO
{
    /// <summary>
    /// 延后交收申请条件
    /// </summary>
    public class DeliveryApplyConditionVO
    {
        private long holdID;
        /// <summary>
        /// 持仓编号
        /// </summary>
        public long HoldID
        {
            get { return holdID; }
            set { holdID = value; }
        }

        /// <summary>
        /// Several receipt IDs share this one string, for example "A1;A2" for two receipts.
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
