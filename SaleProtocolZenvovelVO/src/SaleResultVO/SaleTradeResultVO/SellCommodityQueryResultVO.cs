/*
 * Holds the record count as the text CNT and returns it unparsed, unlike RecordCountResultVO,
 * which parses its TTLREC into a long.
 */
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 卖方商品查询结果
    /// </summary>
    public class SellCommodityQueryResultVO : RetResultVO
    {
        private string CNT; //记录总数

        /// <summary>
        /// 记录总数
        /// </summary>
        public string Count
        {
            get { return this.CNT; }
        }

        /// <summary>
        /// Appends a CNT element after the RETCODE and MESSAGE text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<CNT>" + this.CNT + "</CNT>");
            return sb.ToString();
        }
    }
}
