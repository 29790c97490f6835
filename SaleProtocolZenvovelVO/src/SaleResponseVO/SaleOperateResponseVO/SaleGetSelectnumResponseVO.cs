using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 已选号码查询响应
    /// </summary>
    public class SaleGetSelectnumResponseVO : ResponseVO
    {
        private SaleGetSelectnumResultVO RESULT;

        public SaleGetSelectnumResultVO Result
        {
            get { return this.RESULT; }
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.getselectnum_query.ToString();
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
