using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 提交选号响应
    /// </summary>
    public class SaleSubmitNumResponseVO : ResponseVO
    {
        private SaleSubmitNumResultVO RESULT;

        public SaleSubmitNumResultVO Result
        {
            get { return this.RESULT; }
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.submit_num.ToString();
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
