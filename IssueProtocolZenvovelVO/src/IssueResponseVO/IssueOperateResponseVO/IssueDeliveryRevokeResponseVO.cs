namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueDeliveryRevokeResponseVO : ResponseVO
    {
        private IssueDeliveryRevokeResultVO RESULT;

        public IssueDeliveryRevokeResultVO Result
        {
            get { return RESULT; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.delivery_revoke.ToString();
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("##########" + protocolName + "##########\r\n");
            if (this.RESULT != null)
            {
                str.Append(this.RESULT.ToString());
            }
            else
            {
                str.Append("RESULT为null");
            }
            return str.ToString();
        }
    }
}
