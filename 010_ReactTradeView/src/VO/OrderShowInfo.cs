namespace ReactTradeView.VO
{
    /// <summary>
    /// Funds, holdings and scores are kept as display strings, so parse them before any arithmetic.
    /// </summary>
    public class OrderShowInfo
    {
        public string commodityID;  //商品编号
        public string commodityName; //商品名称
        public string tradeType;     //交易类型
        public string otherID;       //订单号
        public string buySell;       //买卖方向
        public string riskFZ;        //合同分值
        public string availableFund; //可用资金
        public string holdNum;          //持仓量
        public string IsPartTradeZ;     //部分成交持仓
        public string IsPartTradeS;     //部分成交空仓
    }
}
