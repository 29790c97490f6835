using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 托管申请撤销响应
    /// </summary>
    public class SaleTrustapplyRevokeResponseVO : ResponseVO
    {
        private SaleTrustapplyRevokeResultVO RESULT;

        public SaleTrustapplyRevokeResultVO Result
        {
            get { return this.RESULT; }
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trustapply_revoke.ToString();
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
