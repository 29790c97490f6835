/*
 * Abstract base for per-commodity holding queries: ToString appends commodity code and update time
 * after whatever TradeUserRequestVO writes, and subclasses supply protocol name and reply type.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using System.Text;

    /// <summary>
    /// 类:按商品代码查询持仓的请求
    /// </summary>
    public abstract class CommodityHoldRequestVO : TradeUserRequestVO
    {
        private string COI;           //商品代码
        private string UT;            //更新时间

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<COI>" + this.COI + "</COI>");
            buffer.Append("<UT>" + this.UT + "</UT>");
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

        /// <summary>
        /// 更新时间
        /// </summary>
        public string UpdateTime
        {
            // UpdateTime is kept as a string here, while ConditionOrderQueryRequestVO exposes its
            // UT as a long; either way an unset value yields <UT></UT>.
            get { return this.UT; }
            set { this.UT = value; }
        }
    }
}
