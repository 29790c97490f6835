/*
 * Holds one commodity's closable buy and sell quantities and, for closing a specific position, its
 * holding ID, original direction and stop-loss and take-profit prices. All of these are plain
 * get/set properties over private fields with no checks. ToString writes every field as a
 * Name:value; pair.
 */
using System.Text;

namespace ReactTradeView.VO
{
    /// <summary>
    /// 平仓商品信息：平仓窗口按商品代码保存可平数量，指定持仓平仓时还带持仓号、原持仓方向和止损止盈价
    /// </summary>
    public class CloseCommodityInfoVO
    {
        /// <summary>
        /// Fields that are never set keep their defaults: null for the strings and 0 for the
        /// numbers.
        /// </summary>
        private string commodityID;
        private long closeMaxBuyQty;
        private long closeMaxSellQty;
        private long holdingID;
        /// <summary>
        /// This is kept as a raw string; nothing here checks that it is "1" or "2".
        /// </summary>
        private string originBuySell;
        private double zS;
        private double zY;

        public override string ToString()
        {
            // With CommodityID "A1", CloseMaxBuyQty 5 and all else default, the result is
            // "CommodityID:A1;CloseMaxBuyQty:5;CloseMaxSellQty:0;HoldingID:0;OriginBuySell:;ZS:0;ZY:0;".
            // Null strings come out empty, and the doubles are formatted with the current culture.
            StringBuilder sb = new StringBuilder();
            sb.Append("CommodityID:" + commodityID + ";");
            sb.Append("CloseMaxBuyQty:" + closeMaxBuyQty + ";");
            sb.Append("CloseMaxSellQty:" + closeMaxSellQty + ";");
            sb.Append("HoldingID:" + holdingID + ";");
            sb.Append("OriginBuySell:" + originBuySell + ";");
            sb.Append("ZS:" + zS + ";");
            sb.Append("ZY:" + zY + ";");
            return sb.ToString();
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return commodityID; }
            set { commodityID = value; }
        }

        /// <summary>
        /// 可平买入数量（平空仓）
        /// </summary>
        public long CloseMaxBuyQty
        {
            get { return closeMaxBuyQty; }
            set { closeMaxBuyQty = value; }
        }

        /// <summary>
        /// 可平卖出数量（平多仓）
        /// </summary>
        public long CloseMaxSellQty
        {
            get { return closeMaxSellQty; }
            set { closeMaxSellQty = value; }
        }

        /// <summary>
        /// 指定平仓的持仓号
        /// </summary>
        public long HoldingID
        {
            get { return holdingID; }
            set { holdingID = value; }
        }

        /// <summary>
        /// 原持仓买卖方向（1 买 2 卖）
        /// </summary>
        public string OriginBuySell
        {
            get { return originBuySell; }
            set { originBuySell = value; }
        }

        /// <summary>
        /// 止损价
        /// </summary>
        public double ZS
        {
            get { return zS; }
            set { zS = value; }
        }

        /// <summary>
        /// 止盈价
        /// </summary>
        public double ZY
        {
            get { return zY; }
            set { zY = value; }
        }
    }
}
