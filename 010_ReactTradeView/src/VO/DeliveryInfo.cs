/*
 * Plain string fields for one order's delivery, with no behavior or validation.
 */
namespace ReactTradeView.VO
{
    public class DeliveryInfo
    {
        public string otherID;  //订单号
        public string commodityID; //商品编号
        public string buySell; //买卖方向
        public string surplusDelistQty;  //挂单量
        public string deliveryPrice;
    }
}
