using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 二次发售最大申购量查询响应
    /// </summary>
    public class ResalePurchaseMaxqtyQueryResponseVO : ResponseVO
    {
        private ResalePurchaseMaxqtyQueryResultVO RESULT;

        public ResalePurchaseMaxqtyQueryResultVO Result
        {
            get { return this.RESULT; }
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.resale_purchase_maxqty_query.ToString();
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
            return sb.ToString();
        }
    }
}
