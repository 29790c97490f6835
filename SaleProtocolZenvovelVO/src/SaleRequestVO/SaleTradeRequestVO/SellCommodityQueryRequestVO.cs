/*
 * Builds the seller commodity query request from a header line and one CNT tag, and pairs the
 * sellcommodity_query name with a new SellCommodityQueryResponseVO. It derives from RequestVO
 * directly, so no U tag is written.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 卖方商品查询请求
    /// </summary>
    public class SellCommodityQueryRequestVO : RequestVO
    {
        /// <summary>
        /// Kept as raw text. If never set, ToString writes an empty &lt;CNT&gt;&lt;/CNT&gt;,
        /// because concatenating a null string adds nothing.
        /// </summary>
        private string CNT; //已取记录数

        /// <summary>
        /// 已取记录数
        /// </summary>
        public string Count
        {
            get { return this.CNT; }
            set { this.CNT = value; }
        }

        public override ResponseVO GetResponseVO()
        {
            return new SellCommodityQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.sellcommodity_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<CNT>" + this.CNT + "</CNT>");
            return sb.ToString();
        }
    }
}
