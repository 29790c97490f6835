/*
 * Abstract base that adds a commodity code. Its ToString writes the inherited header, U and SI,
 * then a COI tag. CommodityID reads and writes that tag's text unchanged.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using System.Text;

    /// <summary>
    /// 类:带商品代码的交易请求
    /// </summary>
    public abstract class TradeCommodityIDRequestVO : TradeUserRequestVO
    {
        private string COI;           //商品代码

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<COI>" + this.COI + "</COI>");
            return buffer.ToString();
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
            set { this.COI = value; }
        }
    }
}
