using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 条件下单响应
    /// </summary>
    public class ConditionOrderResponseVO : ResponseVO
    {
        private ConditionOrderResultVO RESULT;

        public ConditionOrderResultVO Result
        {
            get { return this.RESULT; }
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.condition_order.ToString();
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
