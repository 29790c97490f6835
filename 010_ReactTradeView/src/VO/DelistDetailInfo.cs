namespace ReactTradeView.VO
{
    /// <summary>
    /// Quantities and day counts are held as strings; parse before doing arithmetic.
    /// </summary>
    public class DelistDetailInfo
    {
        public string otherID;  //订单号
        public string commodityID; //商品编号
        public string commodityName;  //商品名称
        public string tradeType;  //交易类型
        public string buySell; //买卖方向
        public string surplusDelistQty;  //挂单量
        public string DeliverEnableDay;//可交收天数
    }
}
