using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 商品信息查询响应
    /// </summary>
    public class CommodityQueryResponseVO : ResponseVO
    {
        private CommodityQueryResultVO RESULT;

        private CommodityQueryResultListVO RESULTLIST;

        public CommodityQueryResultVO Result
        {
            get { return this.RESULT; }
        }

        public CommodityQueryResultListVO ResultList
        {
            get { return this.RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.commodity_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            if (this.RESULT != null)
            {
                sb.Append(this.RESULT.ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }
            sb.Append("\r\n");
            if (this.RESULTLIST != null)
            {
                for (int i = 0; i < this.RESULTLIST.ResultCollection.Count; i++)
                {
                    sb.Append(this.RESULTLIST.ResultCollection[i].ToString() + "\r\n");
                }
            }
            else
            {
                sb.Append("RESULTLIST为null");
            }
            return sb.ToString();
        }
    }
}
