using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 卖方商品查询结果
    /// </summary>
    public class SellCommodityQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        private string CNT; //记录总数

        /// <summary>
        /// 记录总数
        /// </summary>
        public string Count
        {
            get { return this.CNT; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sb.Append("<CNT>" + this.CNT + "</CNT>");
            return sb.ToString();
        }
    }
}
